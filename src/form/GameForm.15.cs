namespace form
{
	public partial class GameForm : MyFormBase
	{
		// Staff in the office: walking the waypoints, working at their desks, speech bubbles and stamina (one step a frame).
		public void PeopleStep()
		{
		}
	}
}
