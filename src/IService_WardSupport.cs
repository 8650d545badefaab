namespace Unnormal_Blood_Control.Service_WardSupport
{
    using System.Data;
    using System.ServiceModel;


    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(ConfigurationName = "Service_WardSupport.IService_WardSupport")]
    public interface IService_WardSupport
    {

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetData", ReplyAction = "http://tempuri.org/IService_WardSupport/GetDataResponse")]
        string GetData(int value);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetBedDeptList", ReplyAction = "http://tempuri.org/IService_WardSupport/GetBedDeptListResponse")]
        string GetBedDeptList(string sBuildingNo);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetBedId", ReplyAction = "http://tempuri.org/IService_WardSupport/GetBedIdResponse")]
        string GetBedId(string sCurBedid, string sDirector);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetBedidList", ReplyAction = "http://tempuri.org/IService_WardSupport/GetBedidListResponse")]
        string GetBedidList(string sDeptBed);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetPatBed", ReplyAction = "http://tempuri.org/IService_WardSupport/GetPatBedResponse")]
        EcareHis.C.Common.Service_WardSupport.stru_PatBed[] GetPatBed(string sType, string sParm1, string sParm2);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetPatBedList", ReplyAction = "http://tempuri.org/IService_WardSupport/GetPatBedListResponse")]
        EcareHis.C.Common.Service_WardSupport.stru_PatBedList[] GetPatBedList(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetPatBedList_IIS", ReplyAction = "http://tempuri.org/IService_WardSupport/GetPatBedList_IISResponse")]
        EcareHis.C.Common.Service_WardSupport.stru_PatBedList[] GetPatBedList_IIS(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetPatBedNurseCard", ReplyAction = "http://tempuri.org/IService_WardSupport/GetPatBedNurseCardResponse")]
        EcareHis.C.Common.Service_WardSupport.stru_PatBedNurseCard[] GetPatBedNurseCard(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetSubDr", ReplyAction = "http://tempuri.org/IService_WardSupport/GetSubDrResponse")]
        DataSet GetSubDr(string sType, string sParm);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/Emp_Group_Save", ReplyAction = "http://tempuri.org/IService_WardSupport/Emp_Group_SaveResponse")]
        bool Emp_Group_Save(long rdn, string deptid, string attending, string author, string empid, string name, string netphone, string cardid, string useflag, string sOperdept, string sOperJP);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/Emp_Group_Update", ReplyAction = "http://tempuri.org/IService_WardSupport/Emp_Group_UpdateResponse")]
        bool Emp_Group_Update(string sType, string sParm, string sOperjp);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetEmp_GroupDRInfo", ReplyAction = "http://tempuri.org/IService_WardSupport/GetEmp_GroupDRInfoResponse")]
        DataSet GetEmp_GroupDRInfo(string sType, string sParm);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetEmp_GroupDR", ReplyAction = "http://tempuri.org/IService_WardSupport/GetEmp_GroupDRResponse")]
        DataSet GetEmp_GroupDR(string mrn, string series);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/Time_GetPatBedNurseCard", ReplyAction = "http://tempuri.org/IService_WardSupport/Time_GetPatBedNurseCardResponse")]
        string Time_GetPatBedNurseCard(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp);


        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetPatBedList_Json", ReplyAction = "http://tempuri.org/IService_WardSupport/GetPatBedList_JsonResponse")]
        System.Data.DataSet GetPatBedList_Json(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetPatBedNurseCard_Json", ReplyAction = "http://tempuri.org/IService_WardSupport/GetPatBedNurseCard_JsonResponse")]
        System.Data.DataSet GetPatBedNurseCard_Json(string sType, string sParm1, string sParm2, string sOperdept, string sOperJp);

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/QC_UpdateQC_Oper", ReplyAction = "http://tempuri.org/IService_WardSupport/QC_UpdateQC_OperResponse")]
        long QC_UpdateQC_Oper(long mrn, long series, long rdn, string oper_statics, string sOperJP);

        /// <summary>
        /// 获取科室病床信息
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetBedStatistic", ReplyAction = "http://tempuri.org/IService_WardSupport/GetBedStatisticResponse")]
        DataSet GetBedStatistic();

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetEmptyBedStatistic", ReplyAction = "http://tempuri.org/IService_WardSupport/GetEmptyBedStatisticResponse")]
        DataSet GetEmptyBedStatistic();

        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/PatientInp", ReplyAction = "http://tempuri.org/IService_WardSupport/PatientInpResponse")]
        long PatientInp(string ctype, long mrn, int series, string pname, string psex,
            int age, string ageunit, string service, string deptin, System.DateTime admid, string diag, string diagcode,
            string dr, string jp, string visitor, long relamrn, string foodtype, string bedid, System.DateTime pbirthday, string pmstatus, string poccu,
            string prace, string pcid, string paddress, string pzip, string pphone, string unit, string unitid,
            string kin, string ktop, string kcid, string acondi, long ybid, string addrFromcode, string addrLiveCode, string operjp, string operdept);
        [OperationContract(Action = "http://tempuri.org/IService_WardSupport/DwoBed", ReplyAction = "http://tempuri.org/IService_WardSupport/DwoBedResponse")]
        long DwoBed(long mrn, long series, string oldbedid, string newbedid, string sOperJP, string operdept);
         [OperationContract(Action = "http://tempuri.org/IService_WardSupport/PServiceUpdate", ReplyAction = "http://tempuri.org/IService_WardSupport/PServiceUpdateResponse")]
        long PServiceUpdate(long mrn, long series, string service, string sOperJP, string operdept);
         [OperationContract(Action = "http://tempuri.org/IService_WardSupport/Savetbl_icu_bed", ReplyAction = "http://tempuri.org/IService_WardSupport/Savetbl_icu_bedResponse")]
         string Savetbl_icu_bed(string bedid, long mrn, long series, string icu_deptbed, string icu_charge_empid, string icu_nurse_empid,
             string date_c, string bz, string icu_breath_empid, string icu_diplomate_empid, string icu_zd_in, string mpm, string ap2, string ly,
             string icu_zd_in2, string icu_zd_in3, string icu_zd_in4, long rdn, string euro_score, string icudj, string deptin, string sOperJP);
         [OperationContract(Action = "http://tempuri.org/IService_WardSupport/Outtbl_icu_bed", ReplyAction = "http://tempuri.org/IService_WardSupport/Outtbl_icu_bedResponse")]
         string Outtbl_icu_bed(string bedid, long mrn, long series, long rdn, string icu_zd_out, string brqx, string deptid_qx, string icu_zd_out2, string icu_zd_out3, 
             string icu_zd_out4, string sOperJP);

         [OperationContract(Action = "http://tempuri.org/IService_WardSupport/GetOutPatientInfo", ReplyAction = "http://tempuri.org/IService_WardSupport/GetOutPatientInfoResponse")]
         DataSet GetOutPatientInfo(string ctype, string cparm, System.DateTime begindt, System.DateTime enddt);

         [OperationContract(Action = "http://tempuri.org/IService_WardSupport/ChangeBed", ReplyAction = "http://tempuri.org/IService_WardSupport/ChangeBedResponse")]
         long ChangeBed(long mrn, long series, string bedold, string deptinold, string bednew, string deptin);

         [OperationContract(Action = "http://tempuri.org/IService_WardSupport/ChangeDept", ReplyAction = "http://tempuri.org/IService_WardSupport/ChangeDeptResponse")]
         long ChangeDept(long mrn, long series, string bedold, string deptinold, string deptbedold, string bedid, string deptin, string deptbed);
    }
}
