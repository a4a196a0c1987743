namespace nportcmd.Security.profiles
{
    /// <summary>
    /// Unit families the security profiles support; each value is the unit's security level
    /// (SelmeriaIDCDevice.security_lvl), so Models_NPort_5000_Level1 + 1 is the baseline level 2.
    /// </summary>
    public enum ModelType_List
    {
        Models_NPort_6000_Level2 = 0,
        Models_NPort_5000_Level1 = 1,
        Models_NPort_6000G2 = 3,
        Models_NPort_6000G2_Level2 = 4
    }
}
