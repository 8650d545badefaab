/*
 * Three data-contract structs with the same fields (mrn, series, pname, bedid, deptin) that carry
 * patient-bed rows from the service's list calls.
 */
namespace EcareHis.C.Common.Service_WardSupport;
using System.Runtime.Serialization;

[DataContract]
public struct stru_PatBed
{
    [DataMember] public long mrn, series;
    [DataMember] public string pname, bedid, deptin;
}

[DataContract]
public struct stru_PatBedList
{
    [DataMember] public long mrn, series;
    [DataMember] public string pname, bedid, deptin;
}

[DataContract]
public struct stru_PatBedNurseCard
{
    [DataMember] public long mrn, series;
    [DataMember] public string pname, bedid, deptin;
}
