using Math.Shared.Model;
using Math.Student;
using Xamarin.Forms;

namespace Math.Shared.Control
{
    /// <summary>
    /// Template of an answer row to fill in: editable blanks and LaTeX answers take LatexTemplate,
    /// whose TitleView takes keyboard input; other read-only blanks take TextTemplate.
    /// </summary>
    public class AnswerViewTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LatexTemplate { get; set; }
        public DataTemplate TextTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var answer = ((AnswerItemForDisplay)item).RightAnswer;
            return answer.Editable || answer.AnswerType == ContentType.Latex ? LatexTemplate : TextTemplate;
        }
    }
}
