/*
 * Plain holder of three public string fields, each starting as an empty string.
 */
using System.Windows.Forms;
namespace BrasaTro
{
public class feezqxaddmode
{
	public string START_TIME = "";
	public string FEE_MONTHS = "";
	public string FEE_MONTHS_DW = "";
}
}
