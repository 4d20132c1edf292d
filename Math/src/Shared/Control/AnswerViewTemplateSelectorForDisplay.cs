using Math.Shared.Model;
using Math.Student;
using Xamarin.Forms;

namespace Math.Shared.Control
{
    /// <summary>
    /// Template of a read-only answer row: LaTeX answers take LatexTemplate, text and picture
    /// answers TextTemplate, whose labels open a picture answer when tapped.
    /// </summary>
    public class AnswerViewTemplateSelectorForDisplay : DataTemplateSelector
    {
        public DataTemplate LatexTemplate { get; set; }
        public DataTemplate TextTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return ((AnswerItemForDisplay)item).RightAnswer.AnswerType == ContentType.Latex ? LatexTemplate : TextTemplate;
        }
    }
}
