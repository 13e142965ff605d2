/*
 * Carries the lot number and description of a production finish as a data contract in which both
 * string members are serialized.
 */
using System.ComponentModel; 
using System.Runtime.Serialization; 
using System.ServiceModel; 
 
 
[DataContract()] 
public class ProductionFinishResult 
{ 
	[Description("Lot numarası. Üretim bitiş işleminin ait olduğu parti veya seri numarasını belirtir.")] 
	[DataMember()] 
	public string LotNo {get;set;} 
	[Description("Açıklama. Üretim bitiş işlemi ile ilgili detaylı açıklamayı belirtir.")] 
	[DataMember()] 
	public string Description {get;set;} 
}
