/*
 * Runs in-place text editing over a designer element. Edit marks editing as active, and once the
 * element is loaded it builds a TextEdit styled like the element, places it in a Border at the
 * element's position inside the drawing container, and collapses the element. Escape, Enter or a
 * page content change then ends editing through EndEdit. When asked to, EndEdit pushes the text to
 * the change service and commits; font, colours and alignment go too if SetPropertyValue was used.
 * HideEditor then restores the element and clears the shared state so the next Edit starts fresh.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class TextEditService : ITextEditService {
        public event EventHandler<EventArgs> TextEditStarted;
        public event EventHandler<EventArgs> TextEditCompleted;

        readonly IChangeService changeService;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly DrawingContainerProvider drawingContainerProvider; 
        readonly IKeyboardService keyboardService;
        /// <summary>
        /// Set by SetPropertyValue and cleared by HideEditor; AcceptChanges pushes font, colour and
        /// alignment values only while this is true.
        /// </summary>
        bool isAppearanceChanged;
        /// <summary>
        /// Captured when Edit starts. It decides whether Ctrl+Enter inserts a line break and
        /// whether a text change is flagged as multiline.
        /// </summary>
        bool isMultiline;
        /// <summary>
        /// element, textEdit and editorContainer are assigned in the scheduled callback in Edit and
        /// reset to null by HideEditor.
        /// </summary>
        FrameworkElement element;
        TextEdit textEdit;
        FrameworkElement editorContainer;

        public TextEditService(IChangeService changeService, ITopLevelVisualProvider topLevelVisualProvider, IPageContentProvider pageContentProvider, IKeyboardService keyboardService, DrawingContainerProvider drawingContainerProvider) {
            Guard.ArgumentNotNull(changeService, "changeService");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(drawingContainerProvider, "drawingContainerProvider");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            Guard.ArgumentNotNull(keyboardService, "keyboardService");

            this.drawingContainerProvider = drawingContainerProvider;
            this.changeService = changeService;
            this.keyboardService = keyboardService;
            this.topLevelVisualProvider = topLevelVisualProvider;
            // The subscription lasts for the service's lifetime; a page content change cancels any
            // edit in progress without saving.
            pageContentProvider.PageContentChanged += pageContentProvider_PageContentChanged;
        }

        void pageContentProvider_PageContentChanged(object sender, EventArgs e) {
            if(IsEditing)
                EndEdit(false);
        }

        public bool IsEditing { get; private set; }

        public void Edit(FrameworkElement element) {
            Guard.ArgumentNotNull(element, "element");

            // IsEditing becomes true at once, before the editor exists, because the editor is only
            // built in the scheduled callback; TextEditStarted is raised right after scheduling.
            IsEditing = true;
            isMultiline = element.GetTextEditMode() == TextEditMode.Multiline;
            new OnLoadedScheduler().Schedule((() => {
                var textEdit = CreateTextEdit(element);
                this.element = element;
                this.textEdit = textEdit;
                textEdit.KeyUp += (o, e) => OnTextEditKeyUp(e.Key);
                // Selecting all on focus lets the first keystroke replace the existing text.
                textEdit.GotFocus += (o, e) => textEdit.SelectAll();
                textEdit.Loaded += (o, e) => {
                    var editor = o as TextEdit;
                    // Focus is requested through the dispatcher so it runs after the Loaded
                    // handling has finished.
                    editor.Dispatcher.BeginInvoke(new Action(()=> editor.Focus()));
                };
                var rootContainer = drawingContainerProvider.DrawingContainer;
                // The position relative to the drawing container is shifted by the corrected
                // render offset and then rounded in the transform, so the overlay sits on whole
                // pixels over the element.
                var controlPoint = element.TranslatePoint(new Point(), rootContainer);
                var renderOffset = RenderOffsetHelper.GetCorrectedRenderOffset(element, topLevelVisualProvider.GetTopLevelVisual());
                controlPoint.X += renderOffset.X;
                controlPoint.Y += renderOffset.Y;
                editorContainer = new Border {
                    Width = element.ActualWidth,
                    Height = element.ActualHeight,
                    Background = (element as Border).Background,
                    RenderTransform = new TranslateTransform() { X = Math.Round(controlPoint.X), Y = Math.Round(controlPoint.Y) },
                    Child = textEdit
                };
                rootContainer.Children.Add(editorContainer);
                // The element is hidden under the overlay while editing; HideEditor makes it
                // visible again.
                element.Visibility = Visibility.Collapsed;
            }), element);
            RaiseTextEditStarted();
        }

        public void EndEdit(bool submitChanges) {
            // Changes are applied before HideEditor because AcceptChanges reads element and
            // textEdit, which HideEditor sets to null.
            if(submitChanges)
                AcceptChanges();
            HideEditor();
            RaiseTextEditCompleted();
        }

        public void SetPropertyValue(DependencyProperty property, object value) {
            // Marking appearance as changed makes AcceptChanges copy every appearance value from
            // the editor, not only the property set here.
            textEdit.SetValue(property, value);
            isAppearanceChanged = true;
        }

        public object GetPropertyValue(DependencyProperty property) {
            return textEdit.GetValue(property);
        }

        /// <summary>
        /// Escape discards the edit and Enter alone commits it. Ctrl+Enter inserts a line break
        /// only in multiline mode and otherwise does nothing.
        /// </summary>
        void OnTextEditKeyUp(Key key) {
            if(key == Key.Escape)
                EndEdit(false);
            if(key == Key.Enter) {
                if(keyboardService.IsControlPressed) {
                    if(isMultiline)
                        SendNewLine(textEdit);
                }
                else
                    EndEdit(true);
            }
        }

        void AcceptChanges() {
            var componentName = element.GetDesignName();
            var actualText = element.GetText();
            var textEditText = textEdit.Text;
            // Text is sent only when it differs from the element's current text. The multiline
            // flag is true only when editing is multiline and the new text actually contains a
            // newline.
            if(actualText != textEditText) {
                changeService.ChangeText(componentName, textEditText, isMultiline && textEditText.Contains(Environment.NewLine));
            }
            if(isAppearanceChanged) {
                var fontFamilyName = textEdit.FontFamily.Source;
                changeService.ChangeFontFamily(componentName, fontFamilyName);
                var fontSize = textEdit.FontSize;
                changeService.ChangeFontSize(componentName, fontSize);
                // Weight, style and decorations are folded into a single font style value for the
                // change service.
                var fontStyle = FontHelper.CompileFontStyleEnum(textEdit.FontWeight, textEdit.FontStyle, textEdit.TextDecorations);
                changeService.ChangeFontStyle(componentName, fontStyle);
                // ApplyAppearance assigns SolidColorBrush instances to Foreground and Background,
                // which is the type these casts expect.
                var foreColor = ((SolidColorBrush)textEdit.Foreground).Color;
                changeService.ChangeForeColor(componentName, foreColor);
                var backColor = ((SolidColorBrush)textEdit.Background).Color;
                changeService.ChangeBackColor(componentName, backColor);
                // The horizontal content alignment is mapped back to a text alignment, then to the
                // printing text alignment the change service takes.
                var newTextAlignment = textEdit.HorizontalContentAlignment.MapHorizontalAlignmentToTextAlignment();
                changeService.ChangeTextAlignment(componentName, newTextAlignment.MapTextAlignmentToPrintingTextAlignment());
            }
            // CommitChanges runs even when neither text nor appearance differed.
            changeService.CommitChanges();
        }

        static TextEdit CreateTextEdit(FrameworkElement element) {
            Guard.ArgumentNotNull(element, "element");

            var textEdit = new TextEdit {
                Text = element.GetText(),
                EditMode = EditMode.InplaceActive
            };
            ApplyAppearance(element, textEdit);
            return textEdit;
        }

        /// <summary>
        /// Copies font, style, colours and alignment from the element so the editor looks like the
        /// control it covers. Wrapping is turned on and content stretches vertically.
        /// </summary>
        static void ApplyAppearance(FrameworkElement sourceElement, TextEdit targetTextEdit) {
            var fontFamilyName = sourceElement.GetFontFamilyName();
            var fontSize = sourceElement.GetFontSize();
            var fontStyle = sourceElement.GetFontStyle();
            var foreColor = sourceElement.GetForeColor();
            var backColor = sourceElement.GetBackColor();
            var textAlignment = sourceElement.GetTextAlignment();
            var horizontalAlignment = textAlignment.MapTextAlignmentToHorizontalAlignment();
            
            targetTextEdit.Background = new SolidColorBrush(backColor);
            targetTextEdit.FontFamily = new FontFamily(fontFamilyName);
            targetTextEdit.FontSize = fontSize;
            targetTextEdit.FontStyle = fontStyle.GetFontStyleByFontStyleEnum();
            targetTextEdit.FontWeight = fontStyle.GetFontWeightByFontStyleEnum();
            targetTextEdit.Foreground = new SolidColorBrush(foreColor);
            targetTextEdit.TextDecorations = fontStyle.GetTextDecorationByFontStyleEnum(); 
            targetTextEdit.TextWrapping = TextWrapping.Wrap;
            targetTextEdit.HorizontalContentAlignment = horizontalAlignment; 
            targetTextEdit.VerticalContentAlignment = VerticalAlignment.Stretch;
        }

        void HideEditor() {
            // The null checks let HideEditor run when EndEdit comes before the scheduled callback
            // has created the editor.
            if(editorContainer != null)
                editorContainer.RemoveFromVisualTree();
            if(element != null)
                element.Visibility = Visibility.Visible;

            IsEditing = false;
            textEdit = null;
            element = null;
            editorContainer = null;
            isAppearanceChanged = false;
        }

        /// <summary>
        /// Inserts Environment.NewLine at the caret and moves the caret past it, keeping any
        /// selected text. For example, "ab" with the caret at 1 becomes "a" + newline + "b" with
        /// the caret at 3.
        /// </summary>
        static void SendNewLine(TextEdit textEdit) {
            var cursorPosition = textEdit.SelectionStart;
            var currentText = textEdit.Text;
            textEdit.Text = currentText.Substring(0, cursorPosition) + Environment.NewLine + currentText.Substring(cursorPosition);
            textEdit.SelectionStart = cursorPosition + 2;
        }

        void RaiseTextEditStarted() {
            if(TextEditStarted != null)
                TextEditStarted(this, EventArgs.Empty);
        }

        void RaiseTextEditCompleted() {
            if(TextEditCompleted != null)
                TextEditCompleted(this, EventArgs.Empty);
        }
    }
}
