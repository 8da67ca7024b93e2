/*
 * Chooses the data template that displays a completion item by matching the item's Type string
 * against five fixed names, each mapped to a template property that must be assigned before use.
 */
using PRIRORA.IP.Modules.WellSchematic.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic.TemplateSelectors
{
    public class CompletionItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CasingTemplate { get; set; }
        public DataTemplate LinerTemplate { get; set; }
        public DataTemplate TubingTemplate { get; set; }
        public DataTemplate HangerTemplate { get; set; }
        public DataTemplate PerforationsTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A non-CompletionItem throws InvalidCastException here, and a null item throws
            // NullReferenceException on the Type read below.
            var completionItem = (CompletionItem)item;
            switch (completionItem.Type)
            {
                case "Casing":
                    return CasingTemplate;
                case "Liner":
                    return LinerTemplate;
                case "Tubing":
                    return TubingTemplate;
                case "Hanger":
                    return HangerTemplate;
                case "Perforations":
                    return PerforationsTemplate;
            }

            // Matching is case-sensitive, so any other spelling, or a null Type, reaches this line
            // and the selector picks no template.
            return null;
        }
    }
}
