/*
 * Holds one DM_Kho row: an integer code Makho and a name.
 */
namespace Quanlytaisan.Doituong_dulieu
{
	public class DTKho
	{
		public int Makho { get; set; }
		public string TenKho { get; set; }
	}
}
