using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette
{
   /// <summary>
   /// Provides the management of individual events for an instance of an UltraPaletteInfo.
   /// </summary>
   /// <remarks>
   /// <p class="body">The <b>UltraPaletteInfoEventManager</b> class provides methods for determining whether specified
   /// events are in progress and for enabling or disabling the invocation of specified events.  It provides 
   /// the convenience of being able to enable or disable invocation of all events within a specified group by
   /// calling the SetEnabled method passing it the desired <see cref="EventGroups"/> enumeration value.</p>
   /// <p class="body">Accessible at runtime through the UltraPaletteInfo's <see cref="UltraPaletteInfo.EventManager">EventManager</see> property.</p>
   /// </remarks>
   /// <seealso cref="UltraPaletteInfo.EventManager"/> 
   public class UltraPaletteInfoEventManager : Infragistics.Shared.EventManagerBase
	{
		/// <summary>
		/// Initializes a new instance of the EventManagerBase class.
		/// </summary>
		/// <param name="paletteInfo"></param>
        public UltraPaletteInfoEventManager( UltraPaletteInfo paletteInfo ) : base(2)
		{
		}

		/// <summary>
		/// Returns a boolean value indicating whether the logic associated with this event is currently executing.
		/// </summary>
		/// <param name="eventid">This parameter requires one of the UltraPaletteInfoEventIds enumeration members.</param>
		/// <remarks><p class="body">Use the InProgress method to determine whether the
		/// logic associated with a particular event is currently executing.  Will return true if the event is in
		/// progress and false if it is not.</p>
		/// </remarks>
		public bool InProgress(PaletteInfoEventIds eventid ) 
		{
			// The enum value is used directly as the base slot index; valid IDs must fall within
			// the count of 2 given to the base constructor.
			return base.InProgress((int)eventid); 
		}

		/// <summary>
		/// Returns a boolean value indicating if an event is enabled.
		/// </summary>
		/// <param name="eventid">This parameter requires one of the UltraPaletteInfoEventIds enumeration members.</param>
		/// <remarks><p class="body">Use the IsEnabled method to determine whether the
		/// logic associated with a particular event is enabled.  Will return true if so and false if it is not enabled
		/// and will therefore not invoke the event.</p>
		/// </remarks>
		public bool IsEnabled(PaletteInfoEventIds eventid)
		{ 
			return base.IsEnabled((int)eventid); 
		}

		/// <summary>
		/// Allows and prevents execution of events.
		/// </summary>
		/// <param name="eventid">Specifies the event for which to enable or disable event execution. Defaults to enabled for all events.</param>
		/// <param name="enabled">Specifies whether or not events will be executed.  True enables and false disables event execution.</param>
		/// <remarks><p class="body">This method provides the ability to enable or disable the invocation
		/// of an event in response to some action.<p class="body">By passing a <see cref="PaletteInfoEventIds"/> enumeration 
		/// Member of the event for which to enable or disable the invocation, then that event can be individually
		/// controlled.</p></p></remarks>
		public void SetEnabled(PaletteInfoEventIds eventid, bool enabled)
		{ 
			base.SetEnabled((int)eventid, enabled); 
		}

		/// <summary>
		/// Returns a boolean indicating whether all events in the passed in group are enabled.
		/// </summary>
		/// <param name="group">This parameter requires one of the EventGroups enumeration members.</param>
		public bool IsEnabled(EventGroups group) 
		{
			switch (group) 
			{
				case EventGroups.AllEvents:
					// AllEvents is the only group handled; any other group reports false.
					return this.AllEventsEnabled;
			}

			return false;
		}

		/// <summary>
		/// Sets whether all events in the passed in group are to be enabled.
		/// </summary>
		/// <param name="group">This parameter requires one of the EventGroups enumeration members.</param>
		/// <param name="enabled">Passing True will enable the group, False will disable the group.</param>
		public void SetEnabled(EventGroups group, bool enabled) 
		{
			switch (group) 
			{
				case EventGroups.AllEvents:
					// Any other group is ignored without an error.
					this.AllEventsEnabled = enabled;
					break;
			}
		}

		internal void IncrementInProgress(PaletteInfoEventIds eventid)
		{
			// Increment and Decrement must be paired around the event logic, otherwise InProgress
			// stays true.
			base.IncrementInProgress((int)eventid);
		}
		
		internal void DecrementInProgress(PaletteInfoEventIds eventid)
		{
			base.DecrementInProgress((int)eventid);
		}
		
		internal bool CanFireEvent(PaletteInfoEventIds eventid)
		{
			// Whether an event may fire is decided only by its enabled state; an event already in
			// progress can still fire again.
			return this.IsEnabled(eventid);
		}
   	}
}
