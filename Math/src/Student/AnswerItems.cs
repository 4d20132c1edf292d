using System.Collections.Generic;
using System.ComponentModel;
using AnswerContentType = Math.Shared.Model.ContentType;

namespace Math.Student
{
    /// <summary>
    /// One title of a code's answer, read from the JSON list in CodeDataItem.Answer.
    /// </summary>
    public class AnswerTitleItem
    {
        public string Id { get; set; }
        public string GroupId { get; set; }
        public List<AnswerBlankItem> Blanks { get; set; }
        /// <summary>
        /// Set by the client to the owning CodeDataItem.Id; not sent by the server.
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// One blank of a title. ContentType "0" is text, "1" LaTeX, "2" a picture whose file name is
    /// in Content.
    /// </summary>
    public class AnswerBlankItem
    {
        public string Content { get; set; }
        public bool Editable { get; set; }
        public string ContentType { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Tag { get; set; }

        public AnswerContentType AnswerType =>
            ContentType == "1" ? AnswerContentType.Latex : ContentType == "2" ? AnswerContentType.Image : AnswerContentType.Text;

        public string FullAnswerText => Prefix + Content + Suffix;
    }

    /// <summary>
    /// A row of the answer lists. PropertyChanged.Fody weaves raising the event into each setter.
    /// </summary>
    public class AnswerItemForDisplay : INotifyPropertyChanged
    {
        public string Id { get; set; }
        public AnswerBlankItem RightAnswer { get; set; }
        public string Answer { get; set; }
        public int Order { get; set; }
        public bool IsSelected { get; set; }
        public bool? IsRight { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Answers of one code as sent to and returned by the server (submit_answer2, get_first_answer).
    /// </summary>
    public class CodeAnswerForSubmit
    {
        public string Code { get; set; }
        public List<TitleAnswerForSubmit> TitleAnswers { get; set; } = new List<TitleAnswerForSubmit>();
    }

    public class TitleAnswerForSubmit
    {
        public string Id { get; set; }
        public string GroupId { get; set; }
        public List<BlankAnswerForSubmit> BlankAnswers { get; set; }
    }

    public class BlankAnswerForSubmit
    {
        public string Answer { get; set; }
        /// <summary>
        /// Filled by the server when it marks the answer; null when sent.
        /// </summary>
        public bool? Result { get; set; }
    }
}
