// SubForm's state that its other parts use and no part declared.
namespace form
{
	public partial class SubForm : MyFormBase
	{
		// 1 while the fixed yes/no share prompt is overlaid on the form.
		public int twitted;
	}
}
