/*
 * Empty data-contract error type that carries only the inherited Message field.
 */
using System.Runtime.Serialization;

[DataContract]
public class OrderNotFoundException : CustomExceptionBase
{
}
