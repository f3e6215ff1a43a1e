/*
 * Holds one Nha_Cung_Cap row: an integer code Ma_NCC and four text fields.
 */
namespace Doituong_dulieu
{
	public class DTNhaCungCap
	{
		public int Ma_NCC { get; set; }
		public string Ten_NCC { get; set; }
		public string DiaChi { get; set; }
		public string SDT { get; set; }
		public string MST { get; set; }
	}
}
