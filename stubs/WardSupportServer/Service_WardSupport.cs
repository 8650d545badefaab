// Stand-in for the ward-support web service.
namespace WardSupportServer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using EcareHis.C.Common.Service_WardSupport;
using Unnormal_Blood_Control.Service_WardSupport;

[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
public class Service_WardSupport : IService_WardSupport
{
    public static ServiceHost Open(string address)
    {
        ServiceHost host = new(new Service_WardSupport());
        host.AddServiceEndpoint(typeof(IService_WardSupport), new BasicHttpBinding(), address);
        host.Open();
        return host;
    }

    public static void Main(string[] args)
    {
        Console.WriteLine(Open(args.Length > 0 ? args[0] : "http://localhost:8733/Service_WardSupport.svc").Description.Endpoints[0].Address);
        System.Threading.Thread.Sleep(-1);
    }

    private readonly DataTable bed, patbed, emp_group, icu_bed;

    public Service_WardSupport()
    {
        DataSet data = new();
        bed = Table(data, "bed", "building deptbed bedid");
        patbed = Table(data, "patbed", "mrn series pname psex age service deptin deptbed bedid dr diag oper_statics");
        emp_group = Table(data, "emp_group", "rdn deptid attending author empid name netphone cardid useflag");
        icu_bed = Table(data, "icu_bed", "rdn bedid mrn series icu_deptbed icu_zd_in date_c icu_zd_out brqx deptid_qx date_out");
        Array.ForEach("1 W1 W1-01,1 W1 W1-02,1 W1 W1-03,1 ICU ICU-01,1 ICU ICU-02,2 W2 W2-01,2 W2 W2-02".Split(','), row => bed.Rows.Add(row.Split(' ')));
    }

    private static DataTable Table(DataSet set, string name, string columns)
    {
        DataTable table = set.Tables.Add(name);
        Array.ForEach(columns.Split(' '), column => table.Columns.Add(column, column == "date_out" ? typeof(DateTime) : typeof(string)));
        return table;
    }

    private static DataRow[] Rows(DataTable table, string column, object value) =>
        table.Select().Where(r => string.IsNullOrEmpty(column) || Equals(r[column], value)).ToArray();

    private static DataSet Set(DataTable table, IEnumerable<DataRow> rows)
    {
        DataSet set = new();
        set.Tables.Add(table.Clone());
        rows.ToList().ForEach(set.Tables[0].ImportRow);
        return set;
    }

    private DataRow[] Patient(object mrn, object series) =>
        Rows(patbed, "mrn", mrn.ToString()).Where(r => Equals(r["series"], series.ToString())).ToArray();

    private bool Taken(object bedid) => Rows(patbed, "bedid", bedid).Any();

    private static long Update(DataRow[] rows, string column, string value)
    {
        Array.ForEach(rows, row => row[column] = value);
        return rows.Length;
    }

    private T[] Patients<T>(string sType, string sParm1) where T : new() => Rows(patbed, sType, sParm1).Select(r =>
    {
        object patient = new T();
        Array.ForEach(typeof(T).GetFields(), field => field.SetValue(patient, Convert.ChangeType(r[field.Name], field.FieldType)));
        return (T)patient;
    }).ToArray();

    private long Move(long mrn, long series, string bedold, string bednew, string deptin)
    {
        DataRow patient = Patient(mrn, series).FirstOrDefault(r => Equals(r["bedid"], bedold));
        DataRow ward = Rows(bed, "bedid", bednew).FirstOrDefault();
        if (patient == null || ward == null || Taken(bednew))
        {
            return -1;
        }
        patient["bedid"] = bednew;
        patient["deptbed"] = ward["deptbed"];
        patient["deptin"] = deptin ?? patient["deptin"];
        return 1;
    }

    public string GetData(int value) => "You entered: " + value;

    public string GetBedDeptList(string sBuildingNo) => string.Join(",", Rows(bed, "building", sBuildingNo).Select(r => r["deptbed"]).Distinct());

    public string GetBedId(string sCurBedid, string sDirector)
    {
        string[] ward = GetBedidList(Rows(bed, "bedid", sCurBedid).Select(r => r["deptbed"] as string).FirstOrDefault()).Split(',');
        return ward.ElementAtOrDefault(Array.IndexOf(ward, sCurBedid) + int.Parse(sDirector)) ?? "";
    }

    public string GetBedidList(string sDeptBed) => string.Join(",", Rows(bed, "deptbed", sDeptBed).Select(r => r["bedid"]));

    public stru_PatBed[] GetPatBed(string sType, string sParm1, string sParm2) => Patients<stru_PatBed>(sType, sParm1);

    public stru_PatBedList[] GetPatBedList(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp) => Patients<stru_PatBedList>(sType, sParm1);

    public stru_PatBedList[] GetPatBedList_IIS(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp) => Patients<stru_PatBedList>(sType, sParm1);

    public stru_PatBedNurseCard[] GetPatBedNurseCard(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp) => Patients<stru_PatBedNurseCard>(sType, sParm1);

    public DataSet GetSubDr(string sType, string sParm) => Set(emp_group, Rows(emp_group, sType, sParm).Where(r => Equals(r["useflag"], "1")));

    public bool Emp_Group_Save(long rdn, string deptid, string attending, string author, string empid, string name, string netphone, string cardid, string useflag, string sOperdept, string sOperJP)
    {
        Array.ForEach(Rows(emp_group, "rdn", rdn.ToString()), emp_group.Rows.Remove);
        emp_group.Rows.Add(rdn, deptid, attending, author, empid, name, netphone, cardid, useflag);
        return true;
    }

    public bool Emp_Group_Update(string sType, string sParm, string sOperjp) => Update(Rows(emp_group, "rdn", sParm), "useflag", sType) > 0;

    public DataSet GetEmp_GroupDRInfo(string sType, string sParm) => Set(emp_group, Rows(emp_group, sType, sParm));

    public DataSet GetEmp_GroupDR(string mrn, string series) => GetSubDr("attending", Patient(mrn, series).Select(r => r["dr"]).FirstOrDefault() as string);

    public string Time_GetPatBedNurseCard(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp) => string.Join(",", Rows(patbed, sType, sParm1).Select(r => r["bedid"]));

    public DataSet GetPatBedList_Json(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp) => Set(patbed, Rows(patbed, sType, sParm1));

    public DataSet GetPatBedNurseCard_Json(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp) => Set(patbed, Rows(patbed, sType, sParm1));

    public long QC_UpdateQC_Oper(long mrn, long series, long rdn, string oper_statics, string sOperJP) => Update(Patient(mrn, series), "oper_statics", oper_statics);

    public DataSet GetBedStatistic()
    {
        DataTable wards = Table(new(), "statistic", "deptbed beds used");
        bed.Select().GroupBy(r => r["deptbed"]).ToList().ForEach(ward => wards.Rows.Add(ward.Key, ward.Count(), ward.Count(r => Taken(r["bedid"]))));
        return wards.DataSet;
    }

    public DataSet GetEmptyBedStatistic() => Set(bed, bed.Select().Where(r => !Taken(r["bedid"])));

    public long PatientInp(string ctype, long mrn, int series, string pname, string psex,
        int age, string ageunit, string service, string deptin, DateTime admid, string diag, string diagcode,
        string dr, string jp, string visitor, long relamrn, string foodtype, string bedid, DateTime pbirthday, string pmstatus, string poccu,
        string prace, string pcid, string paddress, string pzip, string pphone, string unit, string unitid,
        string kin, string ktop, string kcid, string acondi, long ybid, string addrFromcode, string addrLiveCode, string operjp, string operdept)
    {
        DataRow ward = Rows(bed, "bedid", bedid).FirstOrDefault();
        if (ward == null || Taken(bedid))
        {
            return -1;
        }
        patbed.Rows.Add(mrn, series, pname, psex, age, service, deptin, ward["deptbed"], bedid, dr, diag);
        return 1;
    }

    public long DwoBed(long mrn, long series, string oldbedid, string newbedid, string sOperJP, string operdept) => Move(mrn, series, oldbedid, newbedid, null);

    public long PServiceUpdate(long mrn, long series, string service, string sOperJP, string operdept) => Update(Patient(mrn, series), "service", service);

    public string Savetbl_icu_bed(string bedid, long mrn, long series, string icu_deptbed, string icu_charge_empid, string icu_nurse_empid,
        string date_c, string bz, string icu_breath_empid, string icu_diplomate_empid, string icu_zd_in, string mpm, string ap2, string ly,
        string icu_zd_in2, string icu_zd_in3, string icu_zd_in4, long rdn, string euro_score, string icudj, string deptin, string sOperJP)
    {
        icu_bed.Rows.Add(rdn, bedid, mrn, series, icu_deptbed, icu_zd_in, date_c);
        return "";
    }

    public string Outtbl_icu_bed(string bedid, long mrn, long series, long rdn, string icu_zd_out, string brqx, string deptid_qx, string icu_zd_out2, string icu_zd_out3,
        string icu_zd_out4, string sOperJP)
    {
        DataRow stay = Rows(icu_bed, "rdn", rdn.ToString()).FirstOrDefault(r => r.IsNull("date_out"));
        if (stay == null)
        {
            return "No open stay";
        }
        stay["icu_zd_out"] = icu_zd_out;
        stay["brqx"] = brqx;
        stay["deptid_qx"] = deptid_qx;
        stay["date_out"] = DateTime.Now;
        return "";
    }

    public DataSet GetOutPatientInfo(string ctype, string cparm, DateTime begindt, DateTime enddt) =>
        Set(icu_bed, Rows(icu_bed, ctype, cparm).Where(r => r["date_out"] is DateTime date_out && date_out >= begindt && date_out <= enddt));

    public long ChangeBed(long mrn, long series, string bedold, string deptinold, string bednew, string deptin) => Move(mrn, series, bedold, bednew, deptin);

    public long ChangeDept(long mrn, long series, string bedold, string deptinold, string deptbedold, string bedid, string deptin, string deptbed) => Move(mrn, series, bedold, bedid, deptin);
}
