/*
 * Provides visual-tree searches and a walk over flow documents that makes their hyperlinks open
 * outside the application. The tree helpers build on GetChildren, which lazily yields an element's
 * direct visual children; FindChildrenOfType recurses over it, GetListViewItems narrows it to list
 * view rows, and FindParentOfType climbs upward through visual parents.
 * SetDocumentHyperlinksToOpenInBrowser recurses through blocks, list items, table parts and
 * inlines, attaching OpenExternalURL to every hyperlink it reaches.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;

namespace Bravilio.NH.Helpers
{
    public static class ExtentionMethods
    {
        public static IEnumerable<ListViewItem> GetListViewItems(this ListView lv)
        {
            return lv.FindChildrenOfType<ListViewItem>();
        }

        /// <summary>
        /// Depth-first and lazy: a child that matches T is yielded and its own descendants are not
        /// searched, while a child that does not match is searched in turn. So a ListViewItem
        /// nested inside another ListViewItem is never returned, and nothing is walked until the
        /// result is enumerated.
        /// </summary>
        public static IEnumerable<T> FindChildrenOfType<T>(this DependencyObject ob) where T : class
        {
            foreach (var child in ob.GetChildren()) //for each child in the children of ob
            {
                var castChild = child as T; //cast the child as the searched-for type
                if (castChild != null) //if we have a successful cast
                    yield return castChild; //yield it for external use
                else
                    foreach (var item in child.FindChildrenOfType<T>()) //retest this method against its own children and then
                        yield return item; //yield result in overall object.

            }
        }

        /// <summary>
        /// Uses the visual tree only, so an element whose template has not been applied yet yields
        /// nothing; the child count is read once before the loop.
        /// </summary>
        public static IEnumerable<DependencyObject> GetChildren(this DependencyObject ob)
        {
            //for each child index up to the child count
            for (int i = 0, childCount = VisualTreeHelper.GetChildrenCount(ob); i < childCount; i++)
                yield return VisualTreeHelper.GetChild(ob, i); //when iterated, return the child at the corresponding index
        }

        /// <summary>
        /// Starts from the visual parent, so ob itself is never returned even when it is a T; gives
        /// the nearest matching ancestor, or null once the root is passed.
        /// </summary>
        public static T FindParentOfType<T>(this DependencyObject ob) where T : class
        {
            DependencyObject xParentObject = VisualTreeHelper.GetParent(ob);

            if (xParentObject == null) { return null; }

            T parent = xParentObject as T;

            if (parent != null)
            {
                return parent;
            }
            else
            {
                return xParentObject.FindParentOfType<T>();
            }
        }

        /// <summary>
        /// Accepts a RichTextBox, a document or any element inside one and recurses down to each
        /// inline; other types, such as runs, are skipped silently, and null returns at once.
        /// Hyperlink is tested before Span because a Hyperlink is itself a Span and would otherwise
        /// only have its inlines walked. Each call adds another handler, so running it twice on one
        /// document opens each link twice.
        /// </summary>
        public static void SetDocumentHyperlinksToOpenInBrowser(Object inDocumentObject)
        {
            if (inDocumentObject == null) { return; }

            if (inDocumentObject is RichTextBox)
            {
                SetDocumentHyperlinksToOpenInBrowser((inDocumentObject as RichTextBox).Document);
            }
            else if (inDocumentObject is FlowDocument)
            {
                foreach (Block tempBlock in (inDocumentObject as FlowDocument).Blocks)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempBlock);
                }
            }
            else if (inDocumentObject is Section)
            {
                foreach (Block tempBlock in (inDocumentObject as Section).Blocks)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempBlock);
                }
            }
            else if (inDocumentObject is Paragraph)
            {
                foreach (var tempInline in (inDocumentObject as Paragraph).Inlines)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempInline);
                }
            }
            else if (inDocumentObject is List)
            {
                foreach (var tempListItem in (inDocumentObject as List).ListItems)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempListItem);
                }
            }
            else if (inDocumentObject is ListItem)
            {
                foreach (Block tempBlock in (inDocumentObject as ListItem).Blocks)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempBlock);
                }
            }
            else if (inDocumentObject is Table)
            {
                foreach (var tempRowGroup in (inDocumentObject as Table).RowGroups)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempRowGroup);
                }
            }
            else if (inDocumentObject is TableRowGroup)
            {
                foreach (TableRow tempTableRow in (inDocumentObject as TableRowGroup).Rows)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempTableRow);
                }
            }
            else if (inDocumentObject is TableRow)
            {
                foreach (TableCell tempCells in (inDocumentObject as TableRow).Cells)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempCells);
                }
            }
            else if (inDocumentObject is TableCell)
            {
                foreach (Block tempBlock in (inDocumentObject as TableCell).Blocks)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempBlock);
                }
            }
            else if (inDocumentObject is Hyperlink)
            {
                (inDocumentObject as Hyperlink).RequestNavigate += OpenExternalURL;
            }
            else if (inDocumentObject is Span)
            {
                //need to check all the spans for a hyperlink, don't bother with the rest for now, but may need to in the future
                foreach (var tempInline in (inDocumentObject as Span).Inlines)
                {
                    SetDocumentHyperlinksToOpenInBrowser(tempInline);
                }
            }
        }

        /// <summary>
        /// Starts the link's absolute URI as a process, which hands it to the system's default
        /// handler for that scheme; marking the event handled keeps the Hyperlink from also
        /// navigating inside the application.
        /// </summary>
        public static void OpenExternalURL(Object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

    }
}
