/*
 * xUnit tests that host the ward-support stub on a local address and call it through a WCF
 * channel. xUnit builds a new instance for each test, so each one gets a fresh host with 1001 in
 * W1-01 and 1002 in W2-01, and Dispose closes that host.
 */
namespace WardSupport.Tests;
using System;
using System.Data;
using System.ServiceModel;
using Unnormal_Blood_Control.Service_WardSupport;
using WardSupportServer;
using Xunit;
using Example = WardSupportExample.Program;

public class WardSupportTests : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so the host is already open when the
    /// constructor's admissions go out.
    /// </summary>
    private readonly ServiceHost host = Service_WardSupport.Open("http://localhost:8800/");
    private readonly IService_WardSupport ward = new ChannelFactory<IService_WardSupport>(new BasicHttpBinding(), "http://localhost:8800/").CreateChannel();

    public WardSupportTests()
    {
        // Admit always uses series 1 and the name "Patient " plus mrn, which the series-1 calls
        // and the name check below rely on.
        Example.Admit(ward, 1001, "W1-01");
        Example.Admit(ward, 1002, "W2-01");
    }

    public void Dispose()
    {
        host.Close();
    }

    private DataRow Patient()
    {
        // Returns patient 1001's row, which reflects all earlier updates.
        return ward.GetPatBedList_Json("mrn", "1001", "", "", "").Tables[0].Rows[0];
    }

    [Fact]
    public void ServiceCheck()
    {
        Assert.Equal("You entered: 5", ward.GetData(5));
    }

    [Fact]
    public void BedRegister()
    {
        Assert.Equal("W1,ICU", ward.GetBedDeptList("1"));
        Assert.Equal("W2-01,W2-02", ward.GetBedidList("W2"));
        // W1 lists W1-01, W1-02, W1-03; W1-02 is at index 1, plus a step of 1 gives index 2.
        Assert.Equal("W1-03", ward.GetBedId("W1-02", "1"));
    }

    [Fact]
    public void BedStatistics()
    {
        // W1 has three beds and one is used, by 1001; the stub's columns are strings, hence "3"
        // and "1".
        Assert.Equal(new[] { "W1", "3", "1" }, ward.GetBedStatistic().Tables[0].Rows[0].ItemArray);
        // W1-01 is taken, so W1-02 is the first empty bed in table order.
        Assert.Equal("W1-02", ward.GetEmptyBedStatistic().Tables[0].Rows[0]["bedid"]);
    }

    [Fact]
    public void Admission()
    {
        Assert.Equal(1, Example.Admit(ward, 1003, "ICU-01"));
        Assert.Equal(-1, Example.Admit(ward, 1004, "ICU-01"));
    }

    [Fact]
    public void PatientLists()
    {
        Assert.Equal(1002, ward.GetPatBed("deptbed", "W2", "")[0].mrn);
        Assert.Equal("Patient 1002", ward.GetPatBedList("bedid", "W2-01", "", "", "")[0].pname);
        Assert.Equal(1002, ward.GetPatBedNurseCard("bedid", "W2-01", "", "", "")[0].mrn);
        Assert.Equal("W1-01", ward.Time_GetPatBedNurseCard("deptbed", "W1", "", "", ""));
    }

    [Fact]
    public void Moves()
    {
        Assert.Equal(1, ward.DwoBed(1001, 1, "W1-01", "W1-02", "", ""));
        // The new deptbed, ICU, is read from ICU-01's bed row.
        Assert.Equal(1, ward.ChangeBed(1001, 1, "W1-02", "", "ICU-01", "D2"));
        Assert.Equal(1, ward.PServiceUpdate(1001, 1, "S2", "", ""));
        Assert.Equal("ICU S2", Patient()["deptbed"] + " " + Patient()["service"]);
        // Fails because 1001 is no longer in W1-01.
        Assert.Equal(-1, ward.DwoBed(1001, 1, "W1-01", "W1-03", "", ""));
    }

    [Fact]
    public void DoctorGroups()
    {
        Assert.True(ward.Emp_Group_Save(1, "D1", "Lee", "", "E1", "Ann", "", "", "1", "", ""));
        // Admit set doctor "Lee", so the active group whose attending is "Lee" is found.
        Assert.Equal("Ann", ward.GetEmp_GroupDR("1001", "1").Tables[0].Rows[0]["name"]);
        Assert.True(ward.Emp_Group_Update("0", "1", ""));
        // GetSubDr only returns groups with useflag "1"; GetEmp_GroupDRInfo below does not filter.
        Assert.Empty(ward.GetSubDr("deptid", "D1").Tables[0].Rows);
        Assert.Equal("0", ward.GetEmp_GroupDRInfo("deptid", "D1").Tables[0].Rows[0]["useflag"]);
    }

    [Fact]
    public void IcuStays()
    {
        Assert.Equal("", ward.Savetbl_icu_bed("ICU-01", 1001, 1, "", "", "", "", "", "", "", "", "", "", "", "", "", "", 7, "", "", "", ""));
        Assert.Equal("", ward.Outtbl_icu_bed("ICU-01", 1001, 1, 7, "", "home", "", "", "", "", ""));
        // The first close stamped date_out, so no open stay with rdn 7 is left.
        Assert.Equal("No open stay", ward.Outtbl_icu_bed("ICU-01", 1001, 1, 7, "", "home", "", "", "", "", ""));
        Assert.Equal("home", ward.GetOutPatientInfo("mrn", "1001", DateTime.Today, DateTime.MaxValue).Tables[0].Rows[0]["brqx"]);
    }

    [Fact]
    public void QcStatus()
    {
        Assert.Equal(1, ward.QC_UpdateQC_Oper(1001, 1, 0, "done", ""));
        Assert.Equal("done", Patient()["oper_statics"]);
    }
}
