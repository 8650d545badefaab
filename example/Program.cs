/*
 * Console client that opens a WCF channel to the ward-support service from configuration and
 * prints each result: it admits patients 1001 and 1002, lists ward W1's patients, moves 1002 from
 * W1-02 to W2-01, prints every row of the bed statistics, then admits 1003 into W1-01, the bed
 * given to 1001.
 */
namespace WardSupportExample;
using System;
using System.Linq;
using System.ServiceModel;
using Unnormal_Blood_Control.Service_WardSupport;

public static class Program
{
    public static void Main()
    {
        IService_WardSupport ward = new ChannelFactory<IService_WardSupport>("*").CreateChannel();
        Console.WriteLine(Admit(ward, 1001, "W1-01") + " " + Admit(ward, 1002, "W1-02"));
        Console.WriteLine(string.Join(", ", ward.GetPatBedList("deptbed", "W1", "", "", "").Select(p => p.bedid + " " + p.pname)));
        Console.WriteLine(ward.ChangeBed(1002, 1, "W1-02", "", "W2-01", "Surgery"));
        Console.WriteLine(string.Join("\n", ward.GetBedStatistic().Tables[0].Select().Select(r => string.Join(" ", r.ItemArray))));
        Console.WriteLine(Admit(ward, 1003, "W1-01"));
    }

    public static long Admit(IService_WardSupport ward, long mrn, string bedid)
    {
        // Sends a fixed record with series 1, name "Patient " plus mrn and doctor "Lee", leaving
        // most fields empty or zero.
        return ward.PatientInp("", mrn, 1, "Patient " + mrn, "F", 40, "", "", "Medicine", DateTime.Now, "", "", "Lee", "", "", 0, "", bedid,
            DateTime.Today, "", "", "", "", "", "", "", "", "", "", "", "", "", 0, "", "", "", "");
    }
}
