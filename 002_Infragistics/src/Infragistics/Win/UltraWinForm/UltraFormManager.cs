/*
 * Builds one phase of a form caption button's appearance by layering several sources into a shared
 * AppearanceData: the application style role, the form style settings' caption button appearance
 * collections, and a defaults helper. Each call handles the single phase named in phaseInfo.
 * requestedProps names the properties still wanted, and each source receives it by ref, so sources
 * asked earlier get the first chance at a property. The component role's resolution order decides
 * whether style data is applied before the control settings, after them, or both, and whether
 * control settings are consulted at all.
 */
namespace Infragistics.Win.UltraWinForm
{
    public partial class UltraFormManager : UltraComponentControlManagerBase,
        Infragistics.Win.UltraWinToolbars.IToolbarsManager,
        Infragistics.Shared.IUltraLicensedComponent,
        System.ComponentModel.ISupportInitialize,
        IHandleUserPreferenceChanged
    {
        #region ResolveCaptionButtonAppearancePhase [private]

        private void ResolveCaptionButtonAppearancePhase(
            ref UltraFormManager.ResolveAppearancePhaseInfo phaseInfo,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps)
        {
            // The role's resolution order is read once per call, and its UseStyleBefore,
            // UseControlInfo and UseStyleAfter flags gate every branch below.
            Infragistics.Win.AppStyling.ResolutionOrderInfo roleResolutionOrder = this.ComponentRole.GetResolutionOrderInfo();

            switch (phaseInfo.Phase)
            {
                // The Initial phase consults no role or control settings and only applies the
                // defaults helper.
                case UltraFormManager.AppearanceResolutionPhase.Initial:
                    {
                        this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo,
                            ref appearance, ref requestedProps);
                        break;
                    }
                // For HotTrack the order is: style before, then control settings, then style
                // after, then defaults. Each role call uses the HotTracked state.
                case UltraFormManager.AppearanceResolutionPhase.HotTrack:
                    if (roleResolutionOrder.UseStyleBefore)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.HotTracked);

                    if (roleResolutionOrder.UseControlInfo)
                    {
                        if (this.HasFormStyleSettings)
                        {
                            // A maximized MDI child uses its own collection only. If that
                            // collection is absent, the normal CaptionButtonsAppearances is
                            // skipped and only the default collection below can contribute.
                            if (phaseInfo.IsMaximizedMdiChild)
                            {
                                if (this.FormStyleSettings.HasMaximizedMdiChildFormCaptionButtonsAppearances)
                                    this.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps);
                            }
                            else if (this.FormStyleSettings.HasCaptionButtonsAppearances)
                            {
                                this.FormStyleSettings.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps);
                            }

                            // The default collection runs after the specific one in both the MDI
                            // and the normal case, so it is asked only after the specific
                            // collection has had its turn.
                            if (this.FormStyleSettings.HasDefaultCaptionButtonsAppearances)
                                this.FormStyleSettings.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps);
                        }
                    }

                    if (roleResolutionOrder.UseStyleAfter)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.HotTracked);

                    this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo,
                        ref appearance, ref requestedProps);
                    break;
                // Pressed mirrors HotTrack step for step, but passes the Pressed role state and
                // phase to every source.
                case UltraFormManager.AppearanceResolutionPhase.Pressed:
                    if (roleResolutionOrder.UseStyleBefore)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Pressed);

                    if (roleResolutionOrder.UseControlInfo)
                    {
                        if (this.HasFormStyleSettings)
                        {
                            if (phaseInfo.IsMaximizedMdiChild)
                            {
                                if (this.FormStyleSettings.HasMaximizedMdiChildFormCaptionButtonsAppearances)
                                    this.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps);
                            }
                            else if (this.FormStyleSettings.HasCaptionButtonsAppearances)
                            {
                                this.FormStyleSettings.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps);
                            }

                            if (this.FormStyleSettings.HasDefaultCaptionButtonsAppearances)
                                this.FormStyleSettings.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps);
                        }
                    }

                    if (roleResolutionOrder.UseStyleAfter)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Pressed);

                    this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo,
                        ref appearance, ref requestedProps);
                    break;

                // Tool uses a different order from the other branches. The Active role state comes
                // first when the button is drawn active, then the defaults, and only then the
                // Normal style and control settings.
                case UltraFormManager.AppearanceResolutionPhase.Tool:

                    if (phaseInfo.DrawAsActive)
                    {
                        // If either the before or the after flag is set, the Active state is
                        // resolved exactly once here, ahead of all other sources.
                        if (roleResolutionOrder.UseStyleBefore || roleResolutionOrder.UseStyleAfter)
                            phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Active);
                    }

                    // Unlike HotTrack and Pressed, defaults are applied here before the control
                    // settings and the Normal role state.
                    this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo,
                        ref appearance, ref requestedProps);

                    if (roleResolutionOrder.UseStyleBefore)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

                    if (roleResolutionOrder.UseControlInfo)
                    {
                        if (this.HasFormStyleSettings)
                        {
                            if (phaseInfo.IsMaximizedMdiChild)
                            {
                                if (this.FormStyleSettings.HasMaximizedMdiChildFormCaptionButtonsAppearances)
                                    this.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps);
                            }
                            else if (this.FormStyleSettings.HasCaptionButtonsAppearances)
                            {
                                this.FormStyleSettings.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps);
                            }

                            if (this.FormStyleSettings.HasDefaultCaptionButtonsAppearances)
                                this.FormStyleSettings.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, UltraFormManager.AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps);
                        }
                    }

                    if (roleResolutionOrder.UseStyleAfter)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);
                    break;

                // ToolOwner first applies the button's own role, but only when UseStyleAfter is
                // set. It then applies the defaults, and after that asks the owner's role with the
                // background properties withheld.
                case UltraFormManager.AppearanceResolutionPhase.ToolOwner:

                    if (roleResolutionOrder.UseStyleAfter)
                        phaseInfo.UIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

                    this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo,
                        ref appearance, ref requestedProps);

                    // These background-related flags cover colors, gradients, hatch and background
                    // images. They are kept from the owner role's request below.
                    const AppearancePropFlags ownerOnlyFlags =
                        AppearancePropFlags.BackColor |
                        AppearancePropFlags.ImageBackgroundOrigin | AppearancePropFlags.ImageBackgroundStyle | AppearancePropFlags.ImageBackground |
                        AppearancePropFlags.ImageBackgroundAlpha | AppearancePropFlags.BackColorAlpha |
                        AppearancePropFlags.BackColorDisabled |
                        AppearancePropFlags.BackColor2 | AppearancePropFlags.BackColorDisabled2 |
                        AppearancePropFlags.BackGradientStyle | AppearancePropFlags.BackHatchStyle | AppearancePropFlags.BackGradientAlignment |
                        AppearancePropFlags.ImageBackgroundStretchMargins | AppearancePropFlags.ImageBackgroundDisabled;

                    // Saves whichever background bits were still requested so they can be restored
                    // after the owner role runs.
                    AppearancePropFlags extraRequestedProps = requestedProps & ownerOnlyFlags;
                    // For example, a request of BackColor | ForeColor becomes just ForeColor here,
                    // so the owner role can supply ForeColor but not BackColor.
                    requestedProps = requestedProps & ~ownerOnlyFlags;

                    // Both owner calls use the Normal state. When OwnerUIRole is null, neither
                    // call happens and the owner step adds nothing.
                    if (roleResolutionOrder.UseStyleBefore && phaseInfo.OwnerUIRole != null)
                        phaseInfo.OwnerUIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

                    // If both UseStyleBefore and UseStyleAfter are set, the owner role is asked
                    // twice with the same state.
                    if (roleResolutionOrder.UseStyleAfter && phaseInfo.OwnerUIRole != null)
                        phaseInfo.OwnerUIRole.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

                    // Add back any requestedProps that we determined to be unresolved
                    // in case someone calls ResolveCaptionButtonAppearancePhase again.
                    //
                    requestedProps = requestedProps | extraRequestedProps;

                    break;
                // The Final phase, like Initial, only applies the defaults helper.
                case UltraFormManager.AppearanceResolutionPhase.Final:
                    {
                        this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo,
                            ref appearance, ref requestedProps);
                        break;
                    }
            }
        }
        #endregion //ResolveCaptionButtonAppearancePhase
    }
}
