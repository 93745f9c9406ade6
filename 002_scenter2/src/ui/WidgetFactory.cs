/*
 * Discovers widget content types by reflection and hands out fresh instances by type name. The
 * constructor builds one prototype of each exported type in the executing assembly that implements
 * an interface named IWidgetContent. These prototypes answer availability queries, while
 * InstantiateWidgetContent creates a new object for each request.
 */
using System.Collections.Generic;
using System.Reflection;

namespace s_center2.ui
{
    public class WidgetFactory
    {
        private readonly List<IWidgetContent> allWidgets;

        public WidgetFactory()
        {
            allWidgets = new List<IWidgetContent>();
            foreach (var candidate in Assembly.GetExecutingAssembly().ExportedTypes)
            {
                if (candidate.GetInterface("IWidgetContent") == null) continue;
                // Each matching type needs a public parameterless constructor, since it is created
                // without arguments.
                if (!(System.Activator.CreateInstance(candidate) is IWidgetContent result)) continue;
                allWidgets.Add(result);
            }
        }

        public IList<IWidgetContent> AvailableWidgetsFor(IProduct product)
        {
            var results = new List<IWidgetContent>();
            foreach (var widgetContent in allWidgets)
            {
                if (!widgetContent.AvailableForProduct(product)) continue;
                results.Add(widgetContent);
            }

            return results;
        }

        public IWidgetContent InstantiateWidgetContent(string type)
        {
            foreach (var candidate in allWidgets)
            {
                // This matches the simple type name, not the full name; null is returned when
                // nothing matches.
                if (candidate.GetType().Name != type) continue;
                return System.Activator.CreateInstance(candidate.GetType()) as IWidgetContent;
            }

            return null;
        }
    }
}
