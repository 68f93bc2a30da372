using System.Windows;
using System.Windows.Input;

namespace VALSALOR.Tools.ProcessMonitoring.Simulator
{
   /// <summary>
   /// Asks the window to append the entered text to the monitored file: Execute raises ExecuteEvent
   /// on the focused element, and the event bubbles up to the window's handler.
   /// </summary>
   public class WriteStringToFileCommand
   {
      public static readonly RoutedEvent ExecuteEvent = EventManager.RegisterRoutedEvent(
         "Execute", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WriteStringToFileCommand));

      public WriteStringToFileCommand()
      {
      }

      public void Execute(object parameter)
      {
         Keyboard.FocusedElement?.RaiseEvent(new RoutedEventArgs(ExecuteEvent));
      }
   }
}
