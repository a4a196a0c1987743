// Stand-in for the host's SNMP helper library (mxstudio_lib_snmp): its value and status types.
namespace mxstudio_lib_snmp
{
    public enum SnmpResponseValueType { OctDisplay, OctString }
    public enum SnmpResponseConvertType { RadixConvert_None }
    public enum SnmpSettingDataType { INTEGER, OCTET_STRING }
    public enum SnmpSettingReturnStatus { Snmp_Set_Success, Snmp_Set_Noresponse, Snmp_Set_Fail }
}
