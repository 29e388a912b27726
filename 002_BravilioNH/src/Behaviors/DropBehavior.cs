/*
 * Lets a view bind commands to an element's Drop event through two attached properties, each
 * holding an ICommand. Setting either property subscribes a handler to Drop; when a drop happens
 * the handler reads that property's current command, runs it on the application dispatcher with
 * the drag event arguments as its parameter, and then marks the event handled.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Input;

namespace Bravilio.NH.Behaviors
{
    public static class DropBehavior
    {
        private static readonly DependencyProperty PreviewDropCommandProperty = DependencyProperty.RegisterAttached(
            "PreviewDropCommand", typeof(ICommand), typeof(DropBehavior),
            new PropertyMetadata(PreviewDropCommandPropertyChangedCallBack));

        private static readonly DependencyProperty DropCommandProperty = DependencyProperty.RegisterAttached(
            "DropCommand", typeof(ICommand), typeof(DropBehavior),
            new PropertyMetadata(DropCommandPropertyChangedCallBack));
                
        public static void SetPreviewDropCommand(this UIElement inUIElement, ICommand inCommand)
        {
            inUIElement.SetValue(PreviewDropCommandProperty, inCommand);
        }

        private static ICommand GetPreviewDropCommand(UIElement inUIElement)
        {
            return (ICommand)inUIElement.GetValue(PreviewDropCommandProperty);
        }

        public static void SetDropCommand(this UIElement inUIElement, ICommand inCommand)
        {
            inUIElement.SetValue(DropCommandProperty, inCommand);
        }

        private static ICommand GetDropCommand(UIElement inUIElement)
        {
            return (ICommand)inUIElement.GetValue(DropCommandProperty);
        }

        /// <summary>
        /// The old and new values are not used; the command is looked up at drop time, so rebinding
        /// it takes effect on the next drop.
        /// </summary>
        private static void PreviewDropCommandPropertyChangedCallBack(
            DependencyObject inDependencyObject, DependencyPropertyChangedEventArgs inEventArgs)
        {
            var uiElement = inDependencyObject as UIElement;
            if (uiElement == null) return;

            // Hooked to Drop, this handler runs whatever preview command is set at the moment of
            // the drop; every change of the property attaches one more handler.
            uiElement.Drop += async (sender, args) =>
            {
                await Application.Current.Dispatcher.InvokeAsync(() => GetPreviewDropCommand(uiElement).Execute(args));
                args.Handled = true;
            };
        }
        private static void DropCommandPropertyChangedCallBack(
            DependencyObject inDependencyObject, DependencyPropertyChangedEventArgs inEventArgs)
        {
            var uiElement = inDependencyObject as UIElement;
            if (uiElement == null) return;

            uiElement.Drop += async (sender, args) =>
            {
                // Execute receives the DragEventArgs directly, so the bound command has to cast
                // its parameter to read the dropped data.
                await Application.Current.Dispatcher.InvokeAsync(() => GetDropCommand(uiElement).Execute(args));
                args.Handled = true;
            };
        }
    }
}
