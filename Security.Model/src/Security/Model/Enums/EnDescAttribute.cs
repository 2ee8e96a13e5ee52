/*
 * Attribute holding the English text that GetEnumEnglishDescription reads from an enum member.
 */
using System;

namespace Security.Model.Enums
{
    public class EnDescAttribute :Attribute
    {
        public string EnDesc;

        public EnDescAttribute(string Text)
        {
            EnDesc = Text;
        }


    }
}
