/*
 * Name with an optional id and author. The name is cleaned of surrounding whitespace and null,
 * newline and tab characters on every assignment. Ordering, equality and hashing all go through
 * DisplayName, which is either the name alone or "Name (Author)". Equality also requires equal
 * AuthorId values.
 */
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class NameAndAuthor : IComparable<NameAndAuthor>
    {
        string _name;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Cleaning runs on every assignment, so constructors that clean first just clean
                // an already trimmed value again.
                _name = Clean(value);
            }
        }

        /// <summary>
        /// Leaves AuthorId at 0, while the other constructors start it at -1.
        /// </summary>
        public NameAndAuthor(){ }

        public NameAndAuthor(string name, int? id)
        {
            Name = Clean(name);
            Id = id;

            Author = null;
            // Because of this, an item from this constructor and one from the parameterless
            // constructor are not Equal even when their display names match.
            AuthorId = -1;
        }

        /// <summary>
        /// A name without an id or an author.
        /// </summary>
        public NameAndAuthor(string name)
            : this(name, null)
        {
        }

        /// <summary>
        /// A name and id whose author is known by id only; the author's name is filled in later.
        /// </summary>
        public NameAndAuthor(string name, int? id, int authorId)
            : this(name, id)
        {
            AuthorId = authorId;
        }

        public NameAndAuthor(string name, int? id, string author, int authorId) :
            this(name, id)
        {
            Author = author;
            AuthorId = authorId;
        }

        /// <summary>
        /// Whitespace is trimmed first, and then null, newline and tab characters. A value like "\0
        /// Abc" therefore ends up as " Abc", because the space only reaches the edge after the
        /// second trim. Null or whitespace-only input is returned unchanged.
        /// </summary>
        string Clean(string item)
        {
            if (!string.IsNullOrWhiteSpace(item))
            {
                return item.Trim().Trim(new[] { '\0', '\n', '\t' });
            }
            return item;
        }

        public int? Id { get; set; }
        public string Author { get; set; }
        public int AuthorId { get; set; }

        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(Author))
                {
                    return Name;
                }

                return string.Format("{0} ({1})", Name, Author);
            }
        }

        /// <summary>
        /// Compares display names with string.CompareTo, which is culture-sensitive; a null other
        /// throws.
        /// </summary>
        public int CompareTo(NameAndAuthor other)
        {
            return this.DisplayName.CompareTo(other.DisplayName);
        }

        /// <summary>
        /// ("A", author "B", AuthorId 5) and ("A (B)", no author, AuthorId -1) share the display
        /// name "A (B)" but differ in AuthorId, so they are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var nameAndAuthor = obj as NameAndAuthor;
            if (nameAndAuthor == null)
            {
                return false;
            }

            if (this.DisplayName.Equals(nameAndAuthor.DisplayName))
            {
                return this.AuthorId.Equals(nameAndAuthor.AuthorId);
            }

            return false;
        }

        /// <summary>
        /// Hashes DisplayName only, which fits Equals because equal items always share a display
        /// name.
        /// </summary>
        public override int GetHashCode()
        {
            return DisplayName.GetHashCode();
        }
    }
}
