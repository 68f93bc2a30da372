/*
 * Supplies the default keyboard map for the formatted link editor and the table of editor states
 * each action depends on. LoadDefaultMappings builds a fixed array of KeyActionMapping entries and
 * adds them one by one to the base collection. Each entry holds a key, an action, two
 * FormattedLinkEditorState values and two SpecialKeys values. CreateActionStateMappingsCollection
 * separately pairs every editor action with a state value. The indexer and CopyTo give typed
 * access to the entries the base class stores.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Object that defines the mappings of keys to editor actions and handles those mappings internally.
	/// </summary>
	/// <seealso cref="FormattedLinkEditor.KeyActionMappings"/>
	/// <seealso cref="KeyActionMappingsBase"/>
	/// <seealso cref="KeyActionMapping"/>
	/// <seealso cref="FormattedLinkEditorAction"/>
	/// <seealso cref="FormattedLinkEditorState"/>
	public class KeyActionMappings : KeyActionMappingsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyActionMappings"/> class.
		/// </summary>
		public KeyActionMappings() : base( 10 ) { }

		#endregion Constructor

		#region Base Class Overrides

		/// <summary>
		/// Loads the default mappings of keys to editor actions.
		/// May also be used to reset to original defaults.
		/// </summary>
		public override void LoadDefaultMappings()
		{
			// Several keys appear more than once, and those entries differ only in the last two
			// SpecialKeys arguments. For Keys.Left, the Left entry has AltCtrl in the fifth
			// argument and None in the sixth, while WordLeft has Alt in the fifth and Ctrl in the
			// sixth. Ctrl therefore moves from one argument to the other, and that is what tells
			// the two entries apart. Home/End against DocumentBegin/DocumentEnd follow the same
			// pattern. Copy, Cut, Undo and Redo put Selected, CanUndo or CanRedo in the fourth
			// argument, matching the state values given to those actions in
			// CreateActionStateMappingsCollection.
			KeyActionMapping[] defaultMappings = new KeyActionMapping[]	{
				new KeyActionMapping(
					Keys.Left,
					FormattedLinkEditorAction.Left,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Right,
					FormattedLinkEditorAction.Right,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Left,
					FormattedLinkEditorAction.WordLeft,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.Alt,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Right,
					FormattedLinkEditorAction.WordRight,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.Alt,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Up,
					FormattedLinkEditorAction.Up,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Down,
					FormattedLinkEditorAction.Down,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Home,
					FormattedLinkEditorAction.LineBegin,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.End,
					FormattedLinkEditorAction.LineEnd,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Home,
					FormattedLinkEditorAction.DocumentBegin,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.Alt,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.End,
					FormattedLinkEditorAction.DocumentEnd,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.Alt,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Delete,
					FormattedLinkEditorAction.Delete,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.All,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Back,
					FormattedLinkEditorAction.Backspace,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
			    new KeyActionMapping(
			        Keys.Return,
			        FormattedLinkEditorAction.InsertLineBreak,
			        FormattedLinkEditorState.None,
			        FormattedLinkEditorState.None,
			        SpecialKeys.All,
			        SpecialKeys.None),
                new KeyActionMapping(
                    Keys.A,
                    FormattedLinkEditorAction.SelectAll,
                    FormattedLinkEditorState.None,
                    FormattedLinkEditorState.None,
                    SpecialKeys.AltShift,
                    SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.C,
					FormattedLinkEditorAction.Copy,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.Selected,
					SpecialKeys.None,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.X,
					FormattedLinkEditorAction.Cut,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.Selected,
					SpecialKeys.None,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.V,
					FormattedLinkEditorAction.Paste,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.None,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Z,
					FormattedLinkEditorAction.Undo,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.CanUndo,
					SpecialKeys.AltShift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Y,
					FormattedLinkEditorAction.Redo,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.CanRedo,
					SpecialKeys.AltShift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Insert,
					FormattedLinkEditorAction.Copy,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.Selected,
					SpecialKeys.Shift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Insert,
					FormattedLinkEditorAction.Paste,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.Ctrl,
					SpecialKeys.Shift),
				new KeyActionMapping(
					Keys.Delete,
					FormattedLinkEditorAction.Cut,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.Selected,
					SpecialKeys.Ctrl,
					SpecialKeys.Shift),
				new KeyActionMapping(
					Keys.B,
					FormattedLinkEditorAction.ToggleBold,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltShift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.I,
					FormattedLinkEditorAction.ToggleItalics,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltShift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.U,
					FormattedLinkEditorAction.ToggleUnderline,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltShift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Oemplus,
					FormattedLinkEditorAction.ToggleSubscript,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltShift,
					SpecialKeys.Ctrl),
				new KeyActionMapping(
					Keys.Oemplus,
					FormattedLinkEditorAction.ToggleSuperscript,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.Alt,
					SpecialKeys.ShiftCtrl),
				new KeyActionMapping(
					Keys.Prior,
					FormattedLinkEditorAction.PageUp,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None),
				new KeyActionMapping(
					Keys.Next,
					FormattedLinkEditorAction.PageDown,
					FormattedLinkEditorState.None,
					FormattedLinkEditorState.None,
					SpecialKeys.AltCtrl,
					SpecialKeys.None)
			};

			// The entries are added in array order through the base Add. Any change to the
			// defaults is made only in the array above.
			foreach ( KeyActionMapping mapping in defaultMappings )
				Add( mapping );
		}

		/// <summary>
		/// Indexer property that returns the KeyActionMappings item at the specified indexed location.
		/// </summary>
		/// <param name="index">The zero-based index specifying what item to return.</param>
		/// <returns>The KeyActionMapping that's stored at the specified location</returns>
		public KeyActionMapping this[ int index ]
		{
			// The getter casts whatever the base GetItem returns to KeyActionMapping. The setter
			// writes straight into the base List at the same zero-based index.
			get { return ( KeyActionMapping )this.GetItem( index ); }
			set { this.List[ index ] = value; }
		}

		/// <summary>
		/// Copies the existing Keys to an array of KeyActionMapping.  Also can specify where in the array to start copying.
		/// </summary>
		/// <param name="array">Array of KeyActionMapping to copy to</param>
		/// <param name="arrayIndex">Array index to start copying</param>
		public void CopyTo( KeyActionMapping[] array, int arrayIndex )
		{
			// This overload only narrows the element type to KeyActionMapping and passes both
			// arguments unchanged to the base CopyTo.
			base.CopyTo( array, arrayIndex );
		}

		/// <summary>
		/// Creates an instances of the <see cref="KeyActionMappingsBase.ActionStateMappingsCollection"/> class.
		/// </summary>
		/// <returns>A <see cref="KeyActionMappingsBase.ActionStateMappingsCollection"/>.</returns>
		/// <seealso cref="KeyActionMappingsBase.ActionStateMappingsCollection"/>
		protected override ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			// Each ActionStateMapping takes an action, 0, and a state value cast to long. Copy and
			// Cut carry Selected, Undo carries CanUndo and Redo carries CanRedo, the same states
			// used in the fourth argument of their key entries. All other actions carry 0. The
			// table also lists actions that have no default key, such as ToggleStrikeout and every
			// SetXxxTrue/SetXxxFalse action. Those actions still get a state entry here even
			// though no key is bound to them.
			ActionStateMapping[] mappings = new ActionStateMapping[] {
				new ActionStateMapping( FormattedLinkEditorAction.Backspace, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.Copy, 0, ( long )FormattedLinkEditorState.Selected ),
				new ActionStateMapping( FormattedLinkEditorAction.Cut, 0, ( long )FormattedLinkEditorState.Selected ),
				new ActionStateMapping( FormattedLinkEditorAction.Delete, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.DocumentBegin, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.DocumentEnd, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.Down, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.Left, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.LineBegin, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.LineEnd, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.PageDown, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.PageUp, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.Paste, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.Redo, 0, ( long )FormattedLinkEditorState.CanRedo ),
				new ActionStateMapping( FormattedLinkEditorAction.Right, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.ToggleBold, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.ToggleItalics, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.ToggleUnderline, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.Undo, 0, ( long )FormattedLinkEditorState.CanUndo ),
				new ActionStateMapping( FormattedLinkEditorAction.Up, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.WordLeft, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.WordRight, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.InsertLineBreak, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SelectAll, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.ToggleStrikeout, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.ToggleSubscript, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.ToggleSuperscript, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetBoldFalse, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetBoldTrue, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetItalicsFalse, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetItalicsTrue, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetStrikeoutFalse, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetStrikeoutTrue, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetUnderlineFalse, 0, 0 ),
				new ActionStateMapping( FormattedLinkEditorAction.SetUnderlineTrue, 0, 0 )
			};

			// The whole table is handed to the collection constructor in one call rather than
			// added entry by entry.
			return new ActionStateMappingsCollection( mappings );
		}

		#endregion Base Class Overrides
	}
}
