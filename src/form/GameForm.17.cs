namespace form
{
	public partial class GameForm : MyFormBase
	{
		// Work in progress: development, contract work and the own console advance (one step a frame).
		public void WorkStep()
		{
		}
	}
}
