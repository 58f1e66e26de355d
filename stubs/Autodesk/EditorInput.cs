// Stand-in for the CAD program's managed API, namespace Autodesk.AutoCAD.EditorInput: the editor
// writes to the console and reads the selection prompt's answer from standard input.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        readonly Database m_database;

        internal Editor(Database database)
        {
            m_database = database;
        }

        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        /// <summary>
        /// An empty line selects every entity of the drawing; any other line raises KeywordInput
        /// when it names a keyword, and asks again; the end of input cancels. The filter is not applied: the entity names in
        /// it are hidden strings.
        /// </summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            while (true)
            {
                Console.Write(options.MessageForAdding + ": ");
                string input = Console.In.ReadLine();
                if (input == null)
                    return new PromptSelectionResult(PromptStatus.Cancel, null);
                input = input.Trim();
                if (input.Length == 0)
                    return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(m_database.Objects.Select((o, i) => new SelectedObject(new ObjectId(i))).ToList()));
                options.OnKeywordInput(input);
            }
        }
    }

    public class SelectionFilter
    {
        public SelectionFilter(TypedValue[] value)
        {
        }
    }

    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public class SelectionTextInputEventArgs : EventArgs
    {
        internal SelectionTextInputEventArgs(string input)
        {
            Input = input;
        }

        public string Input { get; }
    }

    public class PromptSelectionOptions
    {
        public KeywordCollection Keywords { get; private set; } = new KeywordCollection(new string[0]);
        public string MessageForAdding { get; set; }
        public string MessageForRemoval { get; set; }

        public event SelectionTextInputEventHandler KeywordInput;

        public void SetKeywords(params string[] keywords)
        {
            Keywords = new KeywordCollection(keywords);
        }

        /// <summary>
        /// Raises KeywordInput when the input names one of the keywords, in any case.
        /// </summary>
        internal void OnKeywordInput(string input)
        {
            string keyword = Keywords.Find(input);
            if (keyword != null)
                KeywordInput?.Invoke(this, new SelectionTextInputEventArgs(keyword));
        }
    }

    public class KeywordCollection
    {
        readonly string[] m_keywords;

        internal KeywordCollection(string[] keywords)
        {
            m_keywords = keywords;
        }

        internal string Find(string input) => m_keywords.FirstOrDefault(k => string.Equals(k, input, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The keywords for a prompt, such as "[One/Two]"; without the brackets when false.
        /// </summary>
        public string GetDisplayString(bool bracketed)
        {
            string list = string.Join("/", m_keywords);
            return bracketed ? "[" + list + "]" : list;
        }
    }

    public enum PromptStatus { Cancel, OK }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectionSet : ReadOnlyCollection<SelectedObject>
    {
        internal SelectionSet(IList<SelectedObject> objects) : base(objects)
        {
        }
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id)
        {
            ObjectId = id;
        }

        public ObjectId ObjectId { get; }
    }
}
