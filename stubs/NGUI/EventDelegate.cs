// Stand-in for NGUI's EventDelegate (the UI plug-in is not rebuilt): a method to call on an event.
using System;

public class EventDelegate
{
	private readonly Action callback;

	public EventDelegate(Action callback)
	{
		this.callback = callback;
	}

	public void Execute()
	{
		callback();
	}
}
