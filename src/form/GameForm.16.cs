namespace form
{
	public partial class GameForm : MyFormBase
	{
		// The company's calendar: what happens as each week begins.
		public void WeekStep()
		{
		}
	}
}
