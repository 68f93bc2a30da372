using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette
{
   /// <summary>
   /// Provides the management of individual events for an instance of an UltraColorPalette.
   /// </summary>
   /// <remarks>
   /// <p class="body">The <b>UltraColorPaletteEventManager</b> class provides methods for determining whether specified
   /// events are in progress and for enabling or disabling the invocation of specified events.  It provides 
   /// the convenience of being able to enable or disable invocation of all events within a specified group by
   /// calling the SetEnabled method passing it the desired <see cref="EventGroups"/> enumeration value.</p>
   /// <p class="body">Accessible at runtime through the UltraColorPalette's <see cref="UltraColorPalette.EventManager">EventManager</see> property.</p>
   /// </remarks>
   /// <seealso cref="UltraColorPalette.EventManager"/> 
   public class UltraColorPaletteEventManager : Infragistics.Shared.EventManagerBase
	{
		/// <summary>
		/// Initializes a new instance of the EventManagerBase class.
		/// </summary>
		/// <param name="colorPalette"></param>
        public UltraColorPaletteEventManager( UltraColorPalette colorPalette ) : base( 5 )
		{
		}

		/// <summary>
		/// Returns a boolean value indicating whether the logic associated with this event is currently executing.
		/// </summary>
		/// <param name="eventid">This parameter requires one of the ColorPaletteEventIds enumeration members.</param>
		/// <remarks><p class="body">Use the InProgress method to determine whether the
		/// logic associated with a particular event is currently executing.  Will return true if the event is in
		/// progress and false if it is not.</p>
		/// </remarks>
		public bool InProgress(ColorPaletteEventIds eventid ) 
		{
			// The enum value is the base slot index; the base constructor was given 5 slots.
			return base.InProgress((int)eventid); 
		}

		/// <summary>
		/// Returns a boolean value indicating if an event is enabled.
		/// </summary>
		/// <param name="eventid">This parameter requires one of the ColorPaletteEventIds enumeration members.</param>
		/// <remarks><p class="body">Use the IsEnabled method to determine whether the
		/// logic associated with a particular event is enabled.  Will return true if so and false if it is not enabled
		/// and will therefore not invoke the event.</p>
		/// </remarks>
		public bool IsEnabled(ColorPaletteEventIds eventid)
		{ 
			return base.IsEnabled((int)eventid); 
		}

		/// <summary>
		/// Allows and prevents execution of events.
		/// </summary>
		/// <param name="eventid">Specifies the event for which to enable or disable event execution. Defaults to enabled for all events.</param>
		/// <param name="enabled">Specifies whether or not events will be executed.  True enables and false disables event execution.</param>
		/// <remarks><p class="body">This method provides the ability to enable or disable the invocation
		/// of an event in response to some action.<p class="body">By passing a <see cref="ColorPaletteEventIds"/> enumeration 
		/// Member of the event for which to enable or disable the invocation, then that event can be individually
		/// controlled.</p></p></remarks>
		public void SetEnabled(ColorPaletteEventIds eventid, bool enabled)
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
					// AllEvents is the only group handled; every other group reports false.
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
					// Groups other than AllEvents are ignored.
					this.AllEventsEnabled = enabled;
					break;
			}
		}

		internal void IncrementInProgress(ColorPaletteEventIds eventid)
		{
			// Each increment must be matched by a decrement, or InProgress keeps returning true.
			base.IncrementInProgress((int)eventid);
		}
		
		internal void DecrementInProgress(ColorPaletteEventIds eventid)
		{
			base.DecrementInProgress((int)eventid);
		}
		
		internal bool CanFireEvent(ColorPaletteEventIds eventid)
		{
			// Only the enabled state is checked; an event in progress is not blocked from firing
			// again.
			return this.IsEnabled(eventid);
		}
    }
}
