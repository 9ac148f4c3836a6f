/*
 * Enumerations for ruler orientation and for the four corners.
 */
using System.Windows.Forms;

namespace Ruler
{
    public enum RulerType
	{
		Horizontal,
		Vertical
	}

    public enum SizeDotType
	{
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight		
	}
	
}
