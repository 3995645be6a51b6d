namespace SelroVik
{
    /// <summary>
    /// Host-id kind of an LMX_HOSTID record, copied from the int at offset 0 of the native record.
    /// </summary>
    public enum LMX_HOSTID_TYPE
    {
    }

    /// <summary>
    /// Licence type of a feature or of the whole server, copied from a native int.
    /// </summary>
    public enum LMX_LICENSE_TYPE
    {
    }

    /// <summary>
    /// Server status, copied raw from the 4-byte slot at offset 2056 of the status block.
    /// </summary>
    public enum LMX_STATUS
    {
    }

    // The native records are only pointed at: the constructors in lmxn.cs read them by byte offset.
    public struct _LMX_HOSTID { }
    public struct _LMX_FEATURE_INFO { }
    public struct _LMX_CLIENT_QUEUE { }
    public struct _LMX_CLIENT_LEASE { }
    public struct _LMX_CLIENT_USER { }
    public struct _LMX_LICENSE_INFO { }
}
