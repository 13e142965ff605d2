/*
 * Data-contract base for the error types, serializing only its public Message field.
 */
using System.Runtime.Serialization;

[DataContract]
public class CustomExceptionBase
{
	[DataMember]
	public string Message;

	public CustomExceptionBase()
	{
	}
}
