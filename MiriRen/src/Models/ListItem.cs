/*
 * Pairs display text with an integer value and an arbitrary tag, and ToString returns only the
 * text.
 */
using System;

namespace MiriRen.Models
{
    public class ListItem
    {
        public string Text { get; set; }
        public int Value { get; set; }
        public Object Tag { get; set; }
        public override string ToString()
        {
            return Text;
        }
    }
}
