/*
 * Contract for controls that set up their visuals in initializeUI.
 */
namespace lib.ui.control
{
	public interface UIControl
	{
		void initializeUI();
	}
}
