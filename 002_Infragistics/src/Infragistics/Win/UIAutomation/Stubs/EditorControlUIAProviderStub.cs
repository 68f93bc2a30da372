using System;

namespace Infragistics.Win.UIAutomation.Stubs
{
    /// <summary>
    /// A stub class that exposes text editor-related members of an <see cref="EditorControlUIAProviderStub"/>.
    /// </summary>
    public abstract class EditorControlUIAProviderStub : UltraControlBase.UltraControlUIAProviderStub
    {
        private EmbeddableEditorBase editor;
        private EmbeddableEditorOwnerBase editorOwner;
        private object editorOwnerContext;
        private EmbeddableEditorBase.EmbeddableEditorUIAProviderStub editorUIAProviderStub;

        /// <summary>
        /// Initializes a new instance of <see cref="EditorControlUIAProviderStub"/>.
        /// </summary>
        protected EditorControlUIAProviderStub(UltraControlBase ultraControl, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase editorOwner)
            : base(ultraControl)
        {
            // Both arguments are required because every override below forwards to a provider
            // built from the editor and its owner; a null here would only surface later as a
            // failure inside a query.
            if (editor == null)
            {
                throw new ArgumentNullException("editor");
            }
            if (editorOwner == null)
            {
                throw new ArgumentNullException("editorOwner");
            }

            this.editor = editor;
            this.editorOwner = editorOwner;
            // The owning control itself serves as the owner context handed to the editor when its
            // provider is created.
            this.editorOwnerContext = this.UltraControl;
        }

        private EmbeddableEditorBase.EmbeddableEditorUIAProviderStub EditorUIAProviderStub
        {
            get
            {
                if (this.editorUIAProviderStub == null)
                {
                    // Created on first access rather than in the constructor, so the editor
                    // provider is built only once the automation tree is queried; later calls
                    // reuse the same instance. This object is passed twice, as the control-side
                    // provider and as the parent fragment.
                    this.editorUIAProviderStub = this.editor.CreateUIAutomationProvider(this, this, this.editorOwner, this.editorOwnerContext);
                }

                return this.editorUIAProviderStub;
            }
        }

        #region Base Class Overrides

        /// <summary>
        /// Returns the first child or descendant element that is located at the specified client point.
        /// </summary>
        public override System.Windows.Automation.Provider.IRawElementProviderFragment ElementProviderFromPoint(System.Drawing.Point clientPoint)
        {
            // Hit-testing is resolved entirely by the editor provider; the control adds no
            // elements of its own.
            return this.EditorUIAProviderStub.ElementProviderFromPoint(clientPoint);
        }

        /// <summary>
        /// Gets a value by that indicates the whether the 
        /// the element contains sensitive content.
        /// </summary>
        public override bool GetIsPassword()
        {
            return this.EditorUIAProviderStub.GetIsPassword();
        }

        /// <summary>
        /// Gets a value that indicates the general nature of the element.
        /// </summary>
        public override System.Windows.Automation.ControlType GetControlType()
        {
            return this.EditorUIAProviderStub.GetControlType();
        }

        /// <summary>
        /// Gets the first child or descendant element of a parent element in a Microsoft UI Automation tree.
        /// </summary>
        public override System.Windows.Automation.Provider.IRawElementProviderFragment GetFirstChild()
        {
            // The editor provider is the only child, so first and last child are the same element;
            // both return its Provider so navigation sees one consistent child.
            return this.EditorUIAProviderStub.Provider;
        }

        /// <summary>
        /// Gets the last child or descendant element of a parent element in a Microsoft UI Automation tree.
        /// </summary>
        public override System.Windows.Automation.Provider.IRawElementProviderFragment GetLastChild()
        {
            return this.EditorUIAProviderStub.Provider;
        }

        /// <summary>
        /// Returns the pattern provider.
        /// </summary>
        public override object GetPatternProvider(AutomationPatternIds patternId)
        {
            return this.EditorUIAProviderStub.GetPatternProvider(patternId);
        }
        #endregion
    }
}
