using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Provides base support for managing 'hookup' of child controls of a root control, including those added and
    /// removed post hookup. Tracking of the child controls is optimized so that hookup of one control results
    /// in hookup of all the child controls, but no hookup on any siblings of the control or its parent.
    /// </summary>
    /// <remarks>
    /// <para class="body">The <see cref="ChildControlEventManager"/> class is an internal class used by the framework to
    /// assist in managing the 'hookups' of child controls to specific events.  It does not offer the ability
    /// to enable or disable event invocations produced by the child controls. One or more derived classes are required
    /// in that case.</para>
    /// </remarks>
    internal abstract class ChildControlEventManager : Infragistics.Shared.DisposableObject
    {
        #region Member Variables

		/// <summary>
		/// Set once by the constructor, which rejects null, so OnDispose finds it non-null unless a
		/// derived class changes the flow.
		/// </summary>
		private Control rootControl;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// The root must be live because the whole tree is hooked here, including the derived
		/// class's HookControl, before the constructor returns.
		/// </summary>
		internal ChildControlEventManager(Control rootControl)
		{
            if (rootControl == null)
            {
                throw new System.ArgumentNullException();
            }

            // A disposing or disposed root would not raise Disposed again, so its handlers could
            // never be released by OnControlDisposed.
            if (rootControl.Disposing || rootControl.IsDisposed)
            {
                throw new System.InvalidOperationException();
            }

			// The field must be set before HookControlImpl runs, because that method compares each
			// control against rootControl to skip ParentChanged on the root.
			this.rootControl = rootControl;

			// hook up the root control and all of its children
			this.HookControlImpl(rootControl);
		}

		#endregion //Constructor

		#region Properties

        /// <summary>
		/// Returns the root control.
		/// </summary>
		protected Control RootControl
		{			
			get { return this.rootControl; }
		}

		#endregion //Properties

		#region Base Class Overrides

		#region OnDispose

		/// <summary>
		/// Performs cleanup operation before the object is destroyed.
		/// </summary>
		protected override void OnDispose()
		{
			// unhook the control and its children
			if (this.rootControl != null)
				this.UnhookControlImpl(rootControl);
		}

		#endregion //OnDispose

		#endregion //Base Class Overrides

		#region Methods

		#region HookControlImpl

		/// <summary>
		/// Walks the subtree depth first, parent before children, so HookControl always sees a
		/// parent hooked before its descendants. Calling it twice on one control adds duplicate
		/// handlers, and each duplicate then needs its own unhook.
		/// </summary>
		private void HookControlImpl(Control control)
		{
			// hook up relevant events
			if (control != this.rootControl) // we dont want to be notified when the root change its parent so we cannot use this.ParentChanged += handler
				control.ParentChanged += new EventHandler(OnControlParentChanged);

			// Disposed, ControlAdded and ControlRemoved keep the tracking current. Children added
			// later are hooked through OnControlAdded, and removed or disposed ones are unhooked.
			control.Disposed		+= new EventHandler(OnControlDisposed);
			control.ControlAdded	+= new ControlEventHandler(OnControlAdded);
			control.ControlRemoved	+= new ControlEventHandler(OnControlRemoved);

			// The derived hook runs after the base handlers are attached, so tracking is already
			// in place if HookControl itself adds or removes children.
			this.HookControl(control);

			// now hookup the children
			if (control.HasChildren)
			{
				// Indexed loop over the live collection; a child added during the walk is hooked
				// both here and by OnControlAdded.
				for (int i = 0; i < control.Controls.Count; ++i)
					this.HookControlImpl(control.Controls[i]);
			}
		}

		#endregion //HookControlImpl

		#region UnhookControlImpl

		/// <summary>
		/// Mirrors HookControlImpl step for step so every handler it added is removed, and the
		/// derived UnhookControl runs for every control in the subtree.
		/// </summary>
		private void UnhookControlImpl(Control control)
		{
			// unhook relevant events
			if (control != this.rootControl) // same reason as for "HookControlImpl"
				control.ParentChanged -= new EventHandler(OnControlParentChanged);

			// Removing a delegate that was never added does nothing, so unhooking an already
			// unhooked control is harmless for these events.
			control.Disposed		-= new EventHandler(OnControlDisposed);
			control.ControlAdded	-= new ControlEventHandler(OnControlAdded);
			control.ControlRemoved	-= new ControlEventHandler(OnControlRemoved);

			this.UnhookControl(control);

			// now unhook the children
			if (control.HasChildren)
			{
				// Children are still attached at this point, so the whole subtree is released even
				// when only its top control was removed or reparented.
				for (int i = 0; i < control.Controls.Count; ++i)
					this.UnhookControlImpl(control.Controls[i]);
			}
		}

		#endregion //UnhookControlImpl

        #region HookControl
		/// <summary>
		/// Must be implemented in the derived classes to support hooking the specified <see cref="Control"/> and tracking
		/// its post-hookup addition to the root control.
		/// </summary>
        /// <param name="control">The instance of the <see cref="Control"/> for which hookups are to be managed.</param>
        /// <remarks>
        /// <para class="body">This method is called by the <see cref="ChildControlEventManager"/> as needed to support hookup
        /// of the child controls. The framework will call this for each control in the hierarchy.</para>
        /// </remarks>
        /// <seealso cref="UnhookControl"/>
        protected abstract void HookControl(Control control);
		#endregion  //HookControl	

		#region UnhookControl
		/// <summary>
		/// Must be implemented in the derived classes to support unhooking the specified <see cref="Control"/> and tracking
		/// its post-hookup removal from the root control.
		/// </summary>
		/// <param name="control">The instance of the <see cref="Control"/> for which hookups are to be managed.</param>
        /// <remarks>
        /// <para class="body">This method is called by the <see cref="ChildControlEventManager"/> as needed to support unhookup
        /// of the child controls. The framework will call this for each control in the hierarchy.</para>
        /// </remarks>
        /// <seealso cref="HookControl"/>
		protected abstract void UnhookControl(Control control);
		#endregion  //UnhookControl	

		#endregion //Methods

		#region Event Handlers

		/// <summary>
		/// Fires once per control, including the root. Unhooking the root here releases the whole
		/// tree before OnDispose runs.
		/// </summary>
		private void OnControlDisposed(object sender, System.EventArgs e)
		{
			// unhook the control as it has been disposed already
			this.UnhookControlImpl(sender as Control);
		}

		/// <summary>
		/// Any change of parent under the root drops the subtree. If the control is re-added inside
		/// the root, OnControlAdded hooks it again.
		/// </summary>
		private void OnControlParentChanged(object sender, System.EventArgs e)
		{
			Control control = sender as Control;
			this.UnhookControlImpl(control);
		}		
		
		private void OnControlAdded(object sender, ControlEventArgs e)
		{
			// Hooks the added control and all of its descendants, so a whole panel added at once
			// is covered.
			this.HookControlImpl(e.Control);
		}

		private void OnControlRemoved(object sender, ControlEventArgs e)
		{
			// Mirrors OnControlAdded; the removed control's subtree stops being tracked.
			this.UnhookControlImpl(e.Control);
		}

		#endregion //Event Handlers
    }
}
