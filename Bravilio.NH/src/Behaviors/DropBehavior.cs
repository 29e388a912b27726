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
        /// The old value is not used; the command is looked up at drop time, so rebinding
        /// it takes effect on the next drop.
        /// </summary>
        private static void PreviewDropCommandPropertyChangedCallBack(
            DependencyObject inDependencyObject, DependencyPropertyChangedEventArgs inEventArgs)
        {
            var uiElement = inDependencyObject as UIElement;
            if (uiElement == null) return;

            // Hooked to Drop, this handler runs whatever preview command is set at the moment of
            // the drop; the element holds at most one such handler, and none while the property is null.
            uiElement.Drop -= OnPreviewDrop;
            if (inEventArgs.NewValue != null) uiElement.Drop += OnPreviewDrop;
        }

        private static async void OnPreviewDrop(object sender, DragEventArgs args)
        {
            args.Handled = true;
            await Application.Current.Dispatcher.InvokeAsync(() => GetPreviewDropCommand((UIElement)sender).Execute(args));
        }

        private static void DropCommandPropertyChangedCallBack(
            DependencyObject inDependencyObject, DependencyPropertyChangedEventArgs inEventArgs)
        {
            var uiElement = inDependencyObject as UIElement;
            if (uiElement == null) return;

            uiElement.Drop -= OnDrop;
            if (inEventArgs.NewValue != null) uiElement.Drop += OnDrop;
        }

        private static async void OnDrop(object sender, DragEventArgs args)
        {
            // Execute receives the DragEventArgs directly, so the bound command has to cast
            // its parameter to read the dropped data.
            args.Handled = true;
            await Application.Current.Dispatcher.InvokeAsync(() => GetDropCommand((UIElement)sender).Execute(args));
        }
    }
}
