/*
 * Pairs a data value of any type with a checked flag, both set after construction.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters
{
    public class CheckItem<T>
    {
        public T Data { get; set; }
        public bool IsChecked { get; set; }
        
        public CheckItem()
        {
        }
    }
    
    
}
