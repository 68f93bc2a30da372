/*
 * Intercepts the window messages of a form driven by the form manager so that the manager can draw
 * its own caption and borders. WndProcImpl dispatches on the message id. Most cases do one of
 * three things: take the non-client size out of proposed window sizes, stop default non-client
 * painting, or run the default procedure while the WS_CAPTION style bit is briefly removed through
 * CallWndProcBaseWithoutCaption. Flags such as inWMCreate, processingWM_WINDOWPOSCHANGED,
 * restoringFromMinimizedState and areStyleBitsBeingRemoved are saved, set and restored around base
 * calls, so that messages nested inside a base call can tell what context they run in.
 * CalculateMinSize feeds WM_GETMINMAXINFO, and GetDesignSurfaceLoadedEventInfo finds a designer
 * Loaded event by reflection.
 */
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinForm 
{
	public partial class UltraFormManager : Infragistics.Win.UltraWinForm.UltraComponentControlManagerBase
		, Infragistics.Win.UltraWinToolbars.IToolbarsManager
		, Infragistics.Shared.IUltraLicensedComponent
		, System.ComponentModel.ISupportInitialize
		, Infragistics.Win.UltraWinForm.IHandleUserPreferenceChanged
	{
		#region Private Classes

		private partial class FormSubClasser : System.Windows.Forms.NativeWindow
		{
			/// <summary>
			/// While inactive, every message goes straight to the base procedure at the end. Inside
			/// the switch, a case that returns has fully handled the message, whether or not it
			/// called base itself. A case that breaks falls through to the base call at the end.
			/// </summary>
			private void WndProcImpl(ref System.Windows.Forms.Message m)
			{
				if (this.active)
				{
					switch (m.Msg)
					{
						#region CREATE

						case 0x0001: // WM_CREATE
							{
								// Turns on the size correction in WM_NCCALCSIZE from window
								// creation onward; WM_DESTROY turns it off again.
								this.correctFormSizeInNCCalcSize = true;

								// The previous value is saved and put back in finally, so nested
								// creation messages stay correct and the flag is restored even if
								// the base procedure throws.
								bool originalInWMCreate = this.inWMCreate;

								try
								{
									this.inWMCreate = true;
									base.WndProc(ref m);
								}
								finally
								{
									this.inWMCreate = originalInWMCreate;
								}
								return;
							}

						#endregion CREATE

						#region DESTROY

						case 0x0002: // WM_DESTROY

							// Both correction flags are cleared so no size fixing runs while the
							// window is torn down.
							this.correctFormSizeInNCCalcSize = false;
							this.correctFormSizeInWindowPosChanging = false;

							// With delayed deactivation, the base handles destroy first and only
							// then is the subclasser detached; the return keeps base from running
							// a second time.
							if (this.delayDeactiveUntilDestroyed)
							{
								base.WndProc(ref m);
								this.Deactivate(false);
								return;
							}
							break;

						#endregion DESTROY

						#region SETTEXT

						case 0x000C: // WM_SETTEXT
							{
								// For a maximized MDI child, the caption bit is removed from the
								// MDI parent's window, not the child's, but only when the parent's
								// manager draws a rounded form. Otherwise the text is set with no
								// style change.
								if (this.form.IsMdiChild &&
									NativeWindowMethods.GetWindowState(this.form) == System.Windows.Forms.FormWindowState.Maximized)
								{
									System.Windows.Forms.Form mdiParent = FormManagerUtilities.GetMdiParent(this.form);
									UltraFormManager mdiParentManager = UltraFormManager.FromForm(mdiParent);

									// Strip the caption from the rounded mdi parent while the text is set
									if (mdiParentManager != null && mdiParentManager.IsFormRounded)
									{
										this.CallWndProcBaseWithoutBits(ref m, mdiParent.Handle, NativeWindowMethods.WS_CAPTION);
										return;
									}

									base.WndProc(ref m);
									return;
								}

								// In every other case the form's own caption bit is removed while
								// the default text handling runs.
								this.CallWndProcBaseWithoutCaption(ref m);
								return;
							}

						#endregion SETTEXT

						#region PAINT / ERASEBKGND

						case 0x000F: // WM_PAINT

							// While the manager suppresses MDI parent painting, the paint message
							// is answered with zero and never reaches the base procedure.
							if (this.formManager.PreventMdiParentPaintProcessing)
							{
								m.Result = IntPtr.Zero;
								return;
							}
							break;

						case 0x0014: // WM_ERASEBKGND

							if (this.formManager.PreventMdiParentPaintProcessing)
							{
								// The erase request is recorded through
								// UpdateMdiParentInvalidationFlags before being swallowed, so the
								// manager knows an erase was asked for.
								this.formManager.UpdateMdiParentInvalidationFlags(WmPaintEvents.WM_ERASEBKGND);
								m.Result = IntPtr.Zero;
								return;
							}
							break;

						#endregion PAINT / ERASEBKGND

						#region SHOWWINDOW

						case 0x0018: // WM_SHOWWINDOW

							// A nonzero WParam means the window is being shown. Only in design
							// mode, with the manager defined on a base form, does this arm the
							// correction for the next WM_WINDOWPOSCHANGING; while the designer
							// loads, both counters are also set to one.
							if (m.WParam != IntPtr.Zero && this.DesignMode && this.IsManagerDefinedOnBaseForm)
							{
								this.correctFormSizeInWindowPosChanging = true;

								if (this.IsDesignerLoading)
								{
									this.correctFormSizeInWindowPosChangingCount = 1;
									this.performAutoScaleBaseSizeCheckCount = 1;
								}
							}
							break;

						#endregion SHOWWINDOW

						#region SETCURSOR

						case 0x0020: // WM_SETCURSOR
							{
								// The low word of LParam holds the hit-test code. The cast to
								// short keeps its sign, so 0xFFFE reads as -2 (HTERROR), not
								// 65534.
								int hitTest = (short)(m.LParam.ToInt32() & 0xFFFF);

								// HTCLIENT is 1
								if (m.WParam == m.HWnd &&
									hitTest != 1 &&
									this.form.WindowState == System.Windows.Forms.FormWindowState.Normal &&
									!(XPThemes.IsThemeActive && XPThemes.NonClientAreaThemed))
								{
									// Cursor handling over non-client parts of a normal,
									// unthemed-frame window runs with the caption bit removed.
									this.CallWndProcBaseWithoutCaption(ref m);
									return;
								}
								break;
							}

						#endregion SETCURSOR

						#region GETMINMAXINFO

						case 0x0024: // WM_GETMINMAXINFO
							{
								// The base fills in the default limits first. Only the minimum
								// tracking size is then raised, and only in the normal state, and
								// the structure is written back in place. If there is no managed
								// form, the base values stand.
								base.WndProc(ref m);

								System.Windows.Forms.Form managedForm = this.formManager.Form;

								if (managedForm != null)
								{
									NativeWindowMethods.MINMAXINFO minMaxInfo = (NativeWindowMethods.MINMAXINFO)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(NativeWindowMethods.MINMAXINFO));

									if (NativeWindowMethods.GetWindowState(managedForm) == System.Windows.Forms.FormWindowState.Normal)
									{
										// Each axis takes the larger value: a default minimum of
										// 136x39 with a computed 300x120 becomes 300x120, while a
										// computed 100x20 leaves 136x39.
										Size minSize = this.CalculateMinSize();
										minMaxInfo.ptMinTrackSize.X = Math.Max(minMaxInfo.ptMinTrackSize.X, minSize.Width);
										minMaxInfo.ptMinTrackSize.Y = Math.Max(minMaxInfo.ptMinTrackSize.Y, minSize.Height);
									}

									System.Runtime.InteropServices.Marshal.StructureToPtr(minMaxInfo, m.LParam, false);
								}
								return;
							}

						#endregion GETMINMAXINFO

						#region WINDOWPOSCHANGING

						case 0x0046: // WM_WINDOWPOSCHANGING
							{
								// The correction runs only once armed, never while the form region
								// is being updated, and never for the Standard display style.
								if (this.correctFormSizeInWindowPosChanging &&
									!this.formManager.updatingFormRegion &&
									this.formManager.FormStyleSettings.FormDisplayStyleResolved != Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard)
								{
									// Whether the flag stays armed for the next message is decided
									// by ShouldFixSizeOnNextWindowPosChanging.
									this.correctFormSizeInWindowPosChanging = this.ShouldFixSizeOnNextWindowPosChanging;

									NativeWindowMethods.WINDOWPOS windowPos = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

									// SWP_NOSIZE is 1
									if ((windowPos.flags & 1u) == 0u)
									{
										// The non-client size is taken out of the proposed size:
										// 800x600 with a non-client size of 16x39 becomes 784x561.
										Size nonClientSize = this.GetNonClientSize(new Size(windowPos.cx, windowPos.cy));
										windowPos.cx -= nonClientSize.Width;
										windowPos.cy -= nonClientSize.Height;
										System.Runtime.InteropServices.Marshal.StructureToPtr(windowPos, m.LParam, false);
									}
								}

								System.Windows.Forms.FormWindowState windowState = NativeWindowMethods.GetWindowState(this.form);

								// On a glass form, a change from a non-normal state to normal sets
								// a flag. The next message with a positive height then subtracts
								// windowHeightCorrectionAfterRestore, which is measured in
								// WM_NCCALCSIZE.
								if (this.formManager.FormStyleSettings.HasGlassArea)
								{
									NativeWindowMethods.WINDOWPOS glassWindowPos = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

									if (glassWindowPos.cy > 0 && this.nextSizeChangeIndicatesFormRestoringWindowBounds)
									{
										this.nextSizeChangeIndicatesFormRestoringWindowBounds = false;

										// The subtraction is skipped unless the height exceeds the
										// correction, so the height stays positive.
										if (this.windowHeightCorrectionAfterRestore > 0 && glassWindowPos.cy > this.windowHeightCorrectionAfterRestore)
										{
											glassWindowPos.cy -= this.windowHeightCorrectionAfterRestore;
											System.Runtime.InteropServices.Marshal.StructureToPtr(glassWindowPos, m.LParam, false);
										}
									}
									else if (windowState == System.Windows.Forms.FormWindowState.Normal &&
										this.lastWindowStateInWM_WINDOWPOSCHANGING != System.Windows.Forms.FormWindowState.Normal)
									{
										// The transition is found by comparing with the state
										// saved at the end of the previous WM_WINDOWPOSCHANGING.
										this.nextSizeChangeIndicatesFormRestoringWindowBounds = true;
									}
								}

								// During a region update, SWP_NOSIZE is forced on so that the
								// update cannot resize the window.
								if (this.formManager.updatingFormRegion)
								{
									NativeWindowMethods.WINDOWPOS regionWindowPos = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

									if ((regionWindowPos.flags & 1u) == 0u)
									{
										regionWindowPos.flags |= 1u;
										System.Runtime.InteropServices.Marshal.StructureToPtr(regionWindowPos, m.LParam, false);
									}
								}

								// This applies only to a WM_WINDOWPOSCHANGING nested inside
								// WM_WINDOWPOSCHANGED while an SC_RESTORE from minimized is
								// running, and only on non-glass forms. The flags are set in the
								// WM_SYSCOMMAND and WM_WINDOWPOSCHANGED cases.
								if (this.restoringFromMinimizedState &&
									this.processingWM_WINDOWPOSCHANGED &&
									!this.formManager.FormStyleSettings.HasGlassArea)
								{
									NativeWindowMethods.WINDOWPOS restoreWindowPos = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));
									Size restoreNonClientSize = this.GetNonClientSize(new Size(restoreWindowPos.cx, restoreWindowPos.cy));
									restoreWindowPos.cx -= restoreNonClientSize.Width;
									restoreWindowPos.cy -= restoreNonClientSize.Height;
									System.Runtime.InteropServices.Marshal.StructureToPtr(restoreWindowPos, m.LParam, false);
								}

								base.WndProc(ref m);

								// The state is recorded after the base call, so the next message
								// compares against this one.
								this.lastWindowStateInWM_WINDOWPOSCHANGING = windowState;
								return;
							}

						#endregion WINDOWPOSCHANGING

						#region WINDOWPOSCHANGED

						case 0x0047: // WM_WINDOWPOSCHANGED
							{
								// The flag is true only during the base call, so
								// WM_WINDOWPOSCHANGING messages raised inside it can see that they
								// are nested; the previous value is kept so that nesting stays
								// correct.
								bool originalProcessingWM_WINDOWPOSCHANGED = this.processingWM_WINDOWPOSCHANGED;

								try
								{
									this.processingWM_WINDOWPOSCHANGED = true;
									base.WndProc(ref m);
								}
								finally
								{
									this.processingWM_WINDOWPOSCHANGED = originalProcessingWM_WINDOWPOSCHANGED;
								}

								// In design mode the form region is rebuilt whenever the size
								// changed, which is when SWP_NOSIZE is clear.
								if (this.formManager.IsDesignMode)
								{
									NativeWindowMethods.WINDOWPOS windowPos = (NativeWindowMethods.WINDOWPOS)m.GetLParam(typeof(NativeWindowMethods.WINDOWPOS));

									if ((windowPos.flags & 1u) == 0u)
										this.formManager.UpdateFormRegion();
								}

								// A deferred layout runs once the form is no longer minimized. The
								// flag is cleared before PerformLayout, so a layout that re-enters
								// here does not repeat it.
								if (this.needsLayoutWhenRestored && this.form.WindowState != System.Windows.Forms.FormWindowState.Minimized)
								{
									this.needsLayoutWhenRestored = false;
									this.form.PerformLayout();
								}
								return;
							}

						#endregion WINDOWPOSCHANGED

						#region STYLECHANGED

						case 0x007D: // WM_STYLECHANGED
							{
								// Style changes made by CallWndProcBaseWithoutBits itself are
								// ignored, so briefly removing the caption does not dirty the
								// caption.
								if (this.areStyleBitsBeingReAdded || this.areStyleBitsBeingRemoved)
									break;

								NativeWindowMethods.STYLESTRUCT styleStruct = (NativeWindowMethods.STYLESTRUCT)m.GetLParam(typeof(NativeWindowMethods.STYLESTRUCT));

								// 0xB0000 is WS_SYSMENU | WS_MINIMIZEBOX | WS_MAXIMIZEBOX, 0x80000 is WS_SYSMENU
								if (NativeWindowMethods.AreBitsPresent(m.WParam, NativeWindowMethods.GWL_STYLE) &&
									(styleStruct.styleOld & 0xB0000) != (styleStruct.styleNew & 0xB0000))
								{
									// The caption area and its element are dirtied whenever any of
									// the system menu, minimize or maximize bits change.
									this.formManager.FormStyleSettings.DirtyCaptionArea();
									this.formManager.FormStyleSettings.DirtyUltraFormCaptionAreaElement();

									// If WS_SYSMENU is set both before and after, the caption
									// height is kept. For example, toggling only the maximize box
									// stops here, while removing WS_SYSMENU goes on to dirty the
									// height.
									if ((styleStruct.styleOld & 0xB0000) != 0 &&
										(styleStruct.styleNew & 0xB0000) != 0 &&
										(styleStruct.styleOld & 0x80000) != 0 &&
										(styleStruct.styleNew & 0x80000) != 0)
										break;

									this.formManager.FormStyleSettings.Metrics.Dirty(Infragistics.Win.UltraWinForm.FormStyleSettings.UltraFormMetricsFlags.CaptionAreaHeight);

									UltraFormDockArea captionContainer = this.formManager.FormStyleSettings.CaptionContainer;

									// Child elements of the caption container are dirtied only
									// when there is a container and the manager is not in an
									// update.
									if (captionContainer != null && !this.formManager.IsUpdating)
										captionContainer.DirtyChildElements();
								}
								break;
							}

						#endregion STYLECHANGED

						#region SETICON

						case 0x0080: // WM_SETICON

							// Both paths set the icon with the caption bit removed. Rounded forms
							// also mark the system menu and caption area dirty, so the manager
							// redraws them with the new icon.
							if (this.formManager.IsFormRounded)
							{
								this.CallWndProcBaseWithoutCaption(ref m);
								this.formManager.isSystemMenuDirty = true;
								this.formManager.FormStyleSettings.DirtyCaptionArea();
								this.formManager.FormStyleSettings.DirtyUltraFormCaptionAreaElement();
								return;
							}

							this.CallWndProcBaseWithoutCaption(ref m);
							return;

						#endregion SETICON

						#region NCCALCSIZE

						case 0x0083: // WM_NCCALCSIZE
							{
								if (this.correctFormSizeInNCCalcSize &&
									this.formManager.FormStyleSettings.FormDisplayStyleResolved != Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard)
								{
									// A zero WParam means LParam is a single RECT. The non-client
									// size is taken out of it, and the form is sized to the
									// result.
									if (m.WParam == IntPtr.Zero)
									{
										NativeWindowMethods.RECT rect = (NativeWindowMethods.RECT)m.GetLParam(typeof(NativeWindowMethods.RECT));
										Size nonClientSize = this.GetNonClientSize(rect.Rect.Size);
										rect.right -= nonClientSize.Width;
										rect.bottom -= nonClientSize.Height;
										System.Runtime.InteropServices.Marshal.StructureToPtr(rect, m.LParam, false);

										// The correction is turned off while Size is set, so the
										// WM_WINDOWPOSCHANGING raised by that assignment does not
										// subtract the non-client size a second time.
										bool originalCorrectFormSizeInWindowPosChanging = this.correctFormSizeInWindowPosChanging;

										try
										{
											this.correctFormSizeInWindowPosChanging = false;

											this.form.Size = rect.Rect.Size;

											// A center-screen form not yet created is moved by
											// half of what was removed so it stays centered;
											// removing 16x39 shifts it by 8 and 19.
											if (this.form.StartPosition == System.Windows.Forms.FormStartPosition.CenterScreen && !this.form.Created)
											{
												Point location = this.form.Location;
												location.X += nonClientSize.Width / 2;
												location.Y += nonClientSize.Height / 2;
												this.form.Location = location;
											}
										}
										finally
										{
											this.correctFormSizeInWindowPosChanging = originalCorrectFormSizeInWindowPosChanging;
										}
									}
									else if (!this.DesignMode)
									{
										// With a nonzero WParam outside design mode, the WINDOWPOS
										// that ptrWindowPos points to is shrunk by the non-client
										// size.
										NativeWindowMethods.NCCALCSIZE_PARAMS calcSizeParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));
										NativeWindowMethods.WINDOWPOS windowPos = (NativeWindowMethods.WINDOWPOS)System.Runtime.InteropServices.Marshal.PtrToStructure(calcSizeParams.ptrWindowPos, typeof(NativeWindowMethods.WINDOWPOS));
										Size nonClientSize = this.GetNonClientSize(new Size(windowPos.cx, windowPos.cy));
										windowPos.cx -= nonClientSize.Width;
										windowPos.cy -= nonClientSize.Height;
										System.Runtime.InteropServices.Marshal.StructureToPtr(windowPos, calcSizeParams.ptrWindowPos, false);
									}
								}

								// In the second stage only a TRUE WParam on a form that is not
								// minimized goes on. Every other case breaks to the default
								// procedure at the end.
								if (this.formManager.currentFormDisplayStyle != Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard)
								{
									System.Windows.Forms.Form managedForm = this.formManager.Form;
									System.Windows.Forms.FormWindowState windowState = NativeWindowMethods.GetWindowState(managedForm);

									if (managedForm == null ||
										m.WParam.ToInt64() != 1L ||
										windowState == System.Windows.Forms.FormWindowState.Minimized)
										break;

									// The proposed rectangle is captured before the base turns it
									// into a client rectangle, so its top can be restored
									// afterward.
									NativeWindowMethods.NCCALCSIZE_PARAMS originalParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));

									base.WndProc(ref m);

									// For a maximized MDI child the result is read again. With the
									// caption bit removed, the client area becomes the previous
									// client rectangle; otherwise it is widened by the rounded
									// border width on the left, right and bottom. That result is
									// written back below.
									if (managedForm.IsMdiChild && windowState == System.Windows.Forms.FormWindowState.Maximized)
									{
										originalParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));

										if (this.isCaptionBitStrippedFromStyle)
										{
											originalParams.rectProposed = originalParams.rectClientBeforeMove;
										}
										else
										{
											int borderWidth = this.formManager.RoundedFormBorderWidth;
											originalParams.rectProposed.left -= borderWidth;
											originalParams.rectProposed.right += borderWidth;
											originalParams.rectProposed.bottom += borderWidth;
										}
									}
									else if (this.formManager.FormStyleSettings.HasGlassArea)
									{
										// On glass forms the base's top offset is undone, so the
										// client area reaches into the caption. In the normal
										// state the offset is kept for the next restore: an
										// original top of 100 with a base top of 130 stores 30 and
										// resets the top to 100.
										NativeWindowMethods.NCCALCSIZE_PARAMS glassParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));

										if (windowState == System.Windows.Forms.FormWindowState.Normal)
											this.windowHeightCorrectionAfterRestore = glassParams.rectProposed.top - originalParams.rectProposed.top;

										glassParams.rectProposed.top = originalParams.rectProposed.top;

										// A maximized window covering the whole screen is left one
										// pixel short at the bottom.
										if (windowState == System.Windows.Forms.FormWindowState.Maximized &&
											UltraFormManager.IsFullScreen(glassParams.rectProposed.Rect))
											glassParams.rectProposed.bottom -= 1;

										System.Runtime.InteropServices.Marshal.StructureToPtr(glassParams, m.LParam, false);
										return;
									}

									// For a maximized top-level form, half the non-client width is
									// taken as the border on each side. A width of 16 pushes the
									// left, right and bottom out by 8, and the top is set back to
									// the original. On a full screen the bottom becomes the screen
									// bottom minus one.
									if (windowState == System.Windows.Forms.FormWindowState.Maximized && !managedForm.IsMdiChild)
									{
										NativeWindowMethods.NCCALCSIZE_PARAMS maximizedParams = (NativeWindowMethods.NCCALCSIZE_PARAMS)m.GetLParam(typeof(NativeWindowMethods.NCCALCSIZE_PARAMS));
										Size nonClientSize = this.GetNonClientSize(maximizedParams.rectProposed.Rect.Size);
										int borderSize = nonClientSize.Width / 2;
										maximizedParams.rectProposed.left -= borderSize;
										maximizedParams.rectProposed.right += borderSize;
										maximizedParams.rectProposed.bottom += borderSize;
										maximizedParams.rectProposed.top = originalParams.rectProposed.top;

										if (UltraFormManager.IsFullScreen(maximizedParams.rectProposed.Rect))
										{
											System.Windows.Forms.Screen screen = Utilities.ScreenFromRectangle(maximizedParams.rectProposed.Rect);
											maximizedParams.rectProposed.bottom = screen.Bounds.Bottom - 1;
										}

										System.Runtime.InteropServices.Marshal.StructureToPtr(maximizedParams, m.LParam, false);
										return;
									}

									// Remaining cases write back the rectangle read before the
									// base call, discarding the base's client-area result. For a
									// normal non-glass form the client area is therefore the whole
									// proposed window rectangle.
									System.Runtime.InteropServices.Marshal.StructureToPtr(originalParams, m.LParam, false);
								}
								return;
							}

						#endregion NCCALCSIZE

						#region NCHITTEST

						case 0x0084: // WM_NCHITTEST
							{
								// The base sets a default result first. On glass forms
								// DwmDefWindowProc supplies caption-button codes; when it reports
								// none, the base's sizing-border codes 10 to 17 are kept.
								base.WndProc(ref m);

								System.Windows.Forms.Form managedForm = this.formManager.Form;

								if (this.formManager.FormStyleSettings.HasGlassArea)
								{
									int dwmResult;
									NativeWindowMethods.DwmDefWindowProc(this.Handle, (uint)m.Msg, m.WParam, m.LParam, out dwmResult);

									int hitTest = dwmResult;

									if (hitTest == 0 && m.Result != IntPtr.Zero)
									{
										int baseHitTest = m.Result.ToInt32();

										// HTLEFT through HTBOTTOMRIGHT
										if (baseHitTest >= 10 && baseHitTest <= 17)
											hitTest = baseHitTest;
									}

									switch (hitTest)
									{
										case 8:  // HTMINBUTTON
										case 9:  // HTMAXBUTTON
										case 20: // HTCLOSE
										case 21: // HTHELP
											// Caption-button codes are returned directly, so the
											// desktop window manager handles those buttons.
											m.Result = new IntPtr(hitTest);
											return;

										case 10: // HTLEFT
										case 11: // HTRIGHT
										case 12: // HTTOP
										case 13: // HTTOPLEFT
										case 14: // HTTOPRIGHT
										case 15: // HTBOTTOM
										case 16: // HTBOTTOMLEFT
										case 17: // HTBOTTOMRIGHT
											if (this.formManager.currentFormDisplayStyle == Infragistics.Win.UltraWinToolbars.FormDisplayStyle.StandardWithRibbon)
											{
												switch (managedForm.FormBorderStyle)
												{
													case System.Windows.Forms.FormBorderStyle.FixedSingle:
													case System.Windows.Forms.FormBorderStyle.Fixed3D:
													case System.Windows.Forms.FormBorderStyle.FixedDialog:
													case System.Windows.Forms.FormBorderStyle.FixedToolWindow:
														// Fixed borders can't be sized, so report HTBORDER
														m.Result = new IntPtr(18);
														return;
												}
											}
											break;
									}
								}

								// LastNCHitTestCode is used only once: it is read, reset to zero,
								// and, if it was nonzero, replaces the result for non-Standard
								// styles on forms that are not tabbed MDI children.
								int lastHitTestCode = this.formManager.LastNCHitTestCode;
								this.formManager.LastNCHitTestCode = 0;

								if (this.formManager.currentFormDisplayStyle != Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard &&
									lastHitTestCode != 0 &&
									!this.formManager.IsTabbedMdiChild &&
									managedForm != null)
								{
									m.Result = new IntPtr(lastHitTestCode);
								}
								return;
							}

						#endregion NCHITTEST

						#region NCPAINT 

						case 0x0085: // WM_NCPAINT

							// Default non-client painting is skipped for tabbed MDI children and
							// for rounded forms without glass, unless the form is minimized.
							if ((this.formManager.IsTabbedMdiChild ||
								(this.formManager.IsFormRounded && !this.formManager.FormStyleSettings.HasGlassArea)) &&
								NativeWindowMethods.GetWindowState(this.form) != System.Windows.Forms.FormWindowState.Minimized)
							{
								m.Result = IntPtr.Zero;
								return;
							}
							break;

						#endregion NCPAINT

						#region NCACTIVATE

						case 0x0086: // WM_NCACTIVATE

							// A nonzero WParam means the window is becoming active; that value
							// sets IsApplicationActive.
							this.formManager.IsApplicationActive = (m.WParam != IntPtr.Zero);

							if (this.form.WindowState != System.Windows.Forms.FormWindowState.Minimized &&
								!this.formManager.FormStyleSettings.HasGlassArea)
							{
								// Prevent the default processing from repainting the non-client area
								m.LParam = new IntPtr(-1);
							}
							break;

						#endregion NCACTIVATE

						#region NCLBUTTONDOWN / POPUPSYSTEMMENU

						case 0x00A1: // WM_NCLBUTTONDOWN
						case 0x0313: // WM_POPUPSYSTEMMENU

							// Before Windows 7, caption clicks and system menu popups on top-level
							// forms that are not minimized run with the caption bit removed.
							if (!this.form.IsMdiChild &&
								!UltraFormUtilities.IsWindows7OrLater &&
								NativeWindowMethods.GetWindowState(this.form) != System.Windows.Forms.FormWindowState.Minimized)
							{
								this.CallWndProcBaseWithoutCaption(ref m);
								return;
							}
							break;

						#endregion NCLBUTTONDOWN / POPUPSYSTEMMENU

						#region NCRBUTTONUP

						case 0x00A5: // WM_NCRBUTTONUP

							// The base handles the click first. A right click on the caption of a
							// rounded form then shows the manager's system menu at the screen
							// point taken from LParam.
							base.WndProc(ref m);

							// HTCAPTION is 2
							if (m.WParam.ToInt32() == 2 && this.formManager.IsFormRounded)
							{
								Point point = FormManagerUtilities.PointFromLParam(m.LParam);
								this.formManager.ShowSystemMenu(point, false, this.formManager.Form);
							}
							return;

						#endregion NCRBUTTONUP

						#region NCUAHDRAWCAPTION / NCUAHDRAWFRAME

						case 0x00AE: // WM_NCUAHDRAWCAPTION
						case 0x00AF: // WM_NCUAHDRAWFRAME

							// Both messages get a zero result and never reach the base procedure.
							m.Result = IntPtr.Zero;
							return;

						#endregion NCUAHDRAWCAPTION / NCUAHDRAWFRAME

						#region SYSCOMMAND

						case 0x0112: // WM_SYSCOMMAND
							{
								// SC_RESTORE is 0xF120
								if (NativeWindowMethods.GetWindowState(this.form) == System.Windows.Forms.FormWindowState.Minimized &&
									m.WParam.ToInt32() == 0xF120)
								{
									// The flag is set only during the base restore, so nested
									// position messages apply the non-client correction.
									bool originalRestoringFromMinimizedState = this.restoringFromMinimizedState;

									try
									{
										this.restoringFromMinimizedState = true;
										base.WndProc(ref m);
									}
									finally
									{
										this.restoringFromMinimizedState = originalRestoringFromMinimizedState;
									}
									return;
								}

								// The low four bits of the command are masked off, as
								// WM_SYSCOMMAND requires, before comparing.
								int command = m.WParam.ToInt32() & 0xFFF0;

								// SC_KEYMENU is 0xF100, SC_MOUSEMENU is 0xF090
								if ((command == 0xF100 || command == 0xF090) &&
									this.form != null &&
									this.form.WindowState == System.Windows.Forms.FormWindowState.Minimized)
								{
									// For a minimized form, keyboard or mouse menu requests show
									// the manager's system menu at the form's screen bounds, and
									// the base procedure is skipped.
									Rectangle formBounds = this.form.RectangleToScreen(new Rectangle(Point.Empty, this.form.Size));
									this.formManager.ShowSystemMenu(formBounds.Location, false, this.form, formBounds, true);
									m.Result = IntPtr.Zero;
									return;
								}
								break;
							}

						#endregion SYSCOMMAND

						#region INITMENUPOPUP / UNINITMENUPOPUP

						case 0x0117: // WM_INITMENUPOPUP
						case 0x0125: // WM_UNINITMENUPOPUP
							{
								// The high word of LParam is compared with two values. Only those
								// go to the base procedure with the caption bit removed; all
								// others take the default path.
								int menuFlags = (m.LParam.ToInt32() >> 16) & 0xFFFF;

								if (menuFlags == 0x2000 || menuFlags == 0x1000)
								{
									this.CallWndProcBaseWithoutCaption(ref m);
									return;
								}
								break;
							}

						#endregion INITMENUPOPUP / UNINITMENUPOPUP

						#region QUERYUISTATE

						case 0x0129: // WM_QUERYUISTATE

							// While the designer loads, the correction is armed for a manager
							// defined on a base form.
							if (this.DesignMode && this.IsDesignerLoading && this.IsManagerDefinedOnBaseForm)
								this.correctFormSizeInWindowPosChanging = true;
							break;

						#endregion QUERYUISTATE

						#region MDIACTIVATE

						case 0x0222: // WM_MDIACTIVATE

							// A WParam equal to the window's own handle marks a tabbed MDI child
							// being activated; that activation runs with the caption bit removed.
							if (this.formManager.IsTabbedMdiChild && m.WParam == m.HWnd)
							{
								this.CallWndProcBaseWithoutCaption(ref m);
								return;
							}
							break;

						#endregion MDIACTIVATE

						#region ENTERSIZEMOVE / EXITSIZEMOVE

						case 0x0231: // WM_ENTERSIZEMOVE

							// isInResize is true between the start and end of a user move or size.
							// Entered elements on the dock areas are refreshed at both edges.
							this.formManager.isInResize = true;
							this.formManager.RefreshEnteredElementsOnDockAreas();
							break;

						case 0x0232: // WM_EXITSIZEMOVE

							this.formManager.isInResize = false;
							this.formManager.RefreshEnteredElementsOnDockAreas();
							break;

						#endregion ENTERSIZEMOVE / EXITSIZEMOVE

						#region PRINT

						case 0x0317: // WM_PRINT

							// PRF_NONCLIENT is 2
							if (NativeWindowMethods.AreBitsPresent(m.LParam, 2) &&
								this.form.WindowState != System.Windows.Forms.FormWindowState.Minimized)
							{
								// The non-client flag is removed so printing covers only the
								// client area, except when the form is minimized.
								m.LParam = NativeWindowMethods.RemoveBits(m.LParam, 2);
							}
							break;

						#endregion PRINT

						#region DWMCOMPOSITIONCHANGED

						case 0x031E: // WM_DWMCOMPOSITIONCHANGED

							// On a composition change, the handle is recreated when glass is
							// supported and the manager draws custom glass; otherwise the frame is
							// updated. Glass is refreshed in both cases before the default
							// procedure runs.
							if (!this.formManager.DesignMode &&
								this.formManager.FormStyleSettings.IsGlassSupportedResolved &&
								FormManagerUtilities.ShouldFormManagerRenderCustomGlassArea(this.formManager.CurrentFormDisplayStyle))
							{
								UltraFormManager.ForceRecreateHandle(this.form);
							}
							else
							{
								this.UpdateWindowFrame();
							}

							this.formManager.RefreshGlass();
							break;

						#endregion DWMCOMPOSITIONCHANGED

						default:
							break;
					}  // end of switch
				}

				// Catch all for messages that we don't explicitly handle
				//
				base.WndProc(ref m);
			}

			private void CallWndProcBaseWithoutBits(ref System.Windows.Forms.Message m, int excludedBits)
			{
				// Uses the message's own window as the one whose style bits are removed.
				CallWndProcBaseWithoutBits(ref m, m.HWnd, excludedBits);
			}

            private void CallWndProcBaseWithoutBits(ref System.Windows.Forms.Message m, System.IntPtr hwnd, int excludedBits)
            {
                
                // Glass forms are never stripped; the message goes straight to the base procedure.
                if ( this.formManager.FormStyleSettings.HasGlassArea == true)
                {
                    base.WndProc(ref m);
                    return;
                }

    
                System.IntPtr origStyle = NativeWindowMethods.GetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE);
                // stylebits keeps only those excluded bits that were actually set, so that exactly
                // those can be added back later.
                int stylebits = Convert.ToInt32(NativeWindowMethods.FindBitsInType(origStyle, excludedBits));

                System.IntPtr style = NativeWindowMethods.RemoveBits(origStyle, excludedBits);

                // Only != if there are bits to remove
                //
                if (style != origStyle)
                {
                    // The flag makes the WM_STYLECHANGED raised by SetWindowLong get ignored in
                    // WndProcImpl.
                    bool originalAreStyleBitsBeingRemoved = this.areStyleBitsBeingRemoved;

                    try
                    {
                        this.areStyleBitsBeingRemoved = true;

                        // Set the window style
                        NativeWindowMethods.SetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE, style);
                    }
                    finally
                    {
                        this.areStyleBitsBeingRemoved = originalAreStyleBitsBeingRemoved;
                    }
                }


                //  Call the window proc
                // 
                base.WndProc(ref m);

                // On versions before 6.1 the style saved before the call is written back, dropping
                // any style change made during the base call. From 6.1 on, only the removed bits
                // are added to the current style, and no write happens if they are already there.
                if (style != origStyle)
                {
                    // On Windows 7 and later the style may have changed during the base
                    // window proc, so the removed bits are added back to the current style.
                    //
                    System.Version osVersion = Environment.OSVersion.Version;

                    if (osVersion.Major > 6 || (osVersion.Major == 6 && osVersion.Minor >= 1))
                    {
                        System.IntPtr currStyle = NativeWindowMethods.GetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE);
                        origStyle = NativeWindowMethods.AddBits(currStyle, stylebits);

                        if (currStyle == origStyle)
                            return;
                    }
                    
                    // Restore the original styles
                    bool originalAreStyleBitsBeingReAdded = this.areStyleBitsBeingReAdded;

                    try
                    {
                        // Guards the restoring write the same way, so the style change it triggers
                        // is ignored too.
                        this.areStyleBitsBeingReAdded = true;

                        // Restore the window styles to its original state
                        NativeWindowMethods.SetWindowLong(hwnd, NativeWindowMethods.GWL_STYLE, origStyle);
                    }
                    finally
                    {
                        this.areStyleBitsBeingReAdded = originalAreStyleBitsBeingReAdded;
                    }
                }
            }

			private void CallWndProcBaseWithoutCaption(ref System.Windows.Forms.Message m)
			{
				// Nested messages raised during the base call, such as WM_NCCALCSIZE, read
				// isCaptionBitStrippedFromStyle to know that the caption was removed.
				bool originalIsCaptionBitStrippedFromStyle = this.isCaptionBitStrippedFromStyle;

				try
				{
					this.isCaptionBitStrippedFromStyle = true;

					this.CallWndProcBaseWithoutBits(ref m, NativeWindowMethods.WS_CAPTION);
				}
				finally
				{
					this.isCaptionBitStrippedFromStyle = originalIsCaptionBitStrippedFromStyle;
				}
			}

			/// <summary>
			/// Heights of visible Top-docked controls are summed against those of Bottom-docked
			/// ones, and widths of Left-docked against Right-docked; the larger of each pair is
			/// taken, and the rounded border width is added. Fill, None and hidden controls are not
			/// counted. For example, Top heights 50 and 30 against a Bottom height of 40, with a
			/// border of 4, give a height of 84.
			/// </summary>
			private System.Drawing.Size CalculateMinSize()
			{
				System.Drawing.Size minSize = new System.Drawing.Size();

				System.Drawing.Size horzSize = new System.Drawing.Size();

				foreach (System.Windows.Forms.Control c in this.form.Controls)
				{
					if (c.Visible)
					{
						switch (c.Dock)
						{
							case System.Windows.Forms.DockStyle.Top:
								{
									minSize.Height += c.Size.Height;
									break;
								}
							case System.Windows.Forms.DockStyle.Bottom:
								{
									horzSize.Height += c.Size.Height;
									break;
								}
							case System.Windows.Forms.DockStyle.Left:
								{
									minSize.Width += c.Size.Width;
									break;
								}
							case System.Windows.Forms.DockStyle.Right:
								{
									horzSize.Width += c.Size.Width;
									break;
								}
						}
					}
				}

				System.Drawing.Size fillSize = new Size();

				int borderWidth = this.formManager.RoundedFormBorderWidth;

				fillSize.Width = Math.Max(minSize.Width, horzSize.Width) + borderWidth;
				fillSize.Height = Math.Max(minSize.Height, horzSize.Height) + borderWidth;
				
				// The minimum width always includes the minimum caption area width.
				// 
				int captionMinSize = this.formManager.FormStyleSettings.Metrics.MinimumCaptionAreaWidth;
				// The width never drops below the minimum caption area width.
				fillSize.Width = Math.Max(fillSize.Width, captionMinSize);

				return fillSize;
			}

			/// <summary>
			/// Arms the correction if it is off; if it is already on, one more correction is
			/// counted instead.
			/// </summary>
			private void FixSizeOnNextWindowPosChanging()
			{
				if (this.correctFormSizeInWindowPosChanging == false)
					this.correctFormSizeInWindowPosChanging = true;
				else
					this.correctFormSizeInWindowPosChangingCount++;
			}

			/// <summary>
			/// Through reflection, gets the DesignSurface service, its Loaded event, and a delegate
			/// bound to this instance's non-public OnDesignSurfaceLoaded. It returns false when any
			/// piece is missing or any step throws. The out values are reset to null first, but
			/// some may stay set when a later step fails.
			/// </summary>
			private bool GetDesignSurfaceLoadedEventInfo(out object designSurface, out System.Reflection.EventInfo loadedEvent, out Delegate loadedEventHandler)
			{
				designSurface = null;
				loadedEvent = null;
				loadedEventHandler = null;

				try
				{
					System.ComponentModel.Design.IDesignerHost designerHost = this.DesignerHost;

					if (designerHost == null)
						return false;

					// Type.GetType returns null when the type cannot be found, which leads to a
					// false result here rather than an exception.
					Type designSurfaceType = System.Type.GetType("System.ComponentModel.Design.DesignSurface,System.Design");

					if (designSurfaceType == null)
						return false;

					designSurface = designerHost.GetService(designSurfaceType);

					if (designSurface == null)
						return false;

					Type loadedEventHandlerType = System.Type.GetType("System.ComponentModel.Design.LoadedEventHandler,System.Design");

					loadedEvent = designSurfaceType.GetEvent("Loaded");

					System.Reflection.MethodInfo onDesignSurfaceLoadedMethod = this.GetType().GetMethod(
						"OnDesignSurfaceLoaded", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic );

					if (loadedEventHandlerType == null || loadedEvent == null || onDesignSurfaceLoadedMethod == null)
						return false;
 
					// The delegate is created for this instance and the runtime type's method, so
					// it can be attached to loadedEvent by the caller.
					loadedEventHandler = Delegate.CreateDelegate(loadedEventHandlerType, this, onDesignSurfaceLoadedMethod);
				}
				catch (Exception)
				{
					return false;
				}
				
				return true;
			}
		}

		#endregion Private Classes
	}
}
