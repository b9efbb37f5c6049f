using System;
using System.Collections.Generic;

using QuavaTix;

namespace QuavaTix.Example
{
    /// <summary>
    /// Plain data object; the template text refers to its properties as .Customer and .Items.
    /// </summary>
    public class Order
    {
        public string Customer { get; set; }
        public List<string> Items { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            MemoryTemplate template = new MemoryTemplate("order");
            // "order" matches the name given to the constructor, and "header" is the other name
            // that appears inside the order template text.
            template.AddTemplate("order", "<+>header</+>[order:[.Items?Items:\n[.Items:- [*] for [**:[.Customer]]\n]][.Items!No items]]");
            template.AddTemplate("header", "Order of [order:[.Customer]]\n");

            Order order = new Order { Customer = "Ann", Items = new List<string> { "tea", "cake" } };
            // The name "order" matches the one the template text uses, and the object is added
            // before Render is called.
            template.AddNamedParameter("order", order);

            Console.WriteLine(template.Render());
        }
    }
}
