/*
 * Empty data-contract error type; its only serialized state is the inherited Message.
 */
using System.Runtime.Serialization;

[DataContract]
public class GeneralException : CustomExceptionBase
{
}
