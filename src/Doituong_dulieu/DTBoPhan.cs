/*
 * Holds one Bo_Phan row's code and name for the KNBoPhan calls.
 */
namespace Doituong_dulieu
{
	public class DTBoPhan
	{
		public string MaBP { get; set; }
		public string TenBP { get; set; }
	}
}
