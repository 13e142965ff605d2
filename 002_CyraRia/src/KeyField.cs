using System.Runtime.Serialization;

    /// <summary>
    /// EnumMember makes the contract carry member names, so renaming a member changes the wire
    /// value.
    /// </summary>
    [DataContract]
    public enum KeyField
    {
        /// <summary>
        /// Evrak tablosundaki fieldNo alanı.
        /// </summary>
        [EnumMember]
        FieldNo,
        /// <summary>
        ///simpleshippmentheader tablosundaki transcode alanı.
        /// </summary>
        [EnumMember]
        TransCode
    }
