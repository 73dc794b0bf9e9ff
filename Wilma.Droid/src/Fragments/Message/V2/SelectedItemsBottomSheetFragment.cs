/*
 * Shows the currently selected items in a bottom sheet, lets the user remove them one at a time or
 * all at once, and confirms the selection through a callback. The fragment and its
 * SelectedItemsAdapter share the same dictionary instance passed to the constructor, so a removal
 * from a row changes the caller's data and the count shown in the header. A row's remove button
 * passes its key to the adapter. The adapter removes the entry, calls the external removal
 * callback, refreshes the list and raises ItemRemoved, on which the fragment rewrites the count
 * text. Button handlers are attached in OnResume and detached in OnPause.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Button;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Messaging;
using MaterialButton = Google.Android.Material.Button.MaterialButton;

namespace Wilma.Droid.Fragments.Message.V2
{
    public class SelectedItemsBottomSheetFragment : BottomSheetDialogFragment 
    {
        /// <summary>
        /// Each key identifies an item and is what removal passes on; each value is the text shown
        /// in a row.
        /// </summary>
        private Dictionary<string, string> _selectedItems; 
        private Action<string> _onItemRemoved; // Akcja wywoływana przy usunięciu elementu
        private MaterialButton _clearItems;
        private MaterialButton _confirmButton;
        /// <summary>
        /// Invoked by the confirm button; that path does not dismiss the sheet.
        /// </summary>
        private Action _accept;

        public SelectedItemsBottomSheetFragment(Dictionary<string, string> selectedItems, Action<string> onItemRemoved, Action accept)
        {
            _selectedItems = selectedItems;
            _onItemRemoved = onItemRemoved;
            _accept = accept;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SelectedItemsForwardBottomSheetFragmentLayout, container, false);

            var itemCountTextView = view.FindViewById<TextView>(Resource.Id.itemCountTextView);
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            _clearItems = view.FindViewById<MaterialButton>(Resource.Id.clearItems);
            _confirmButton = view.FindViewById<MaterialButton>(Resource.Id.confirmButton);

            itemCountTextView.Text = GetNumberOfItemsText();

            recyclerView.SetLayoutManager(new LinearLayoutManager(Context));

            var adapter = new SelectedItemsAdapter(_selectedItems, _onItemRemoved);
            recyclerView.SetAdapter(adapter);
            
            // Recomputes the count from the shared dictionary, which no longer holds the removed
            // key when this event is raised.
            adapter.ItemRemoved += (sender, e) =>
            {
                itemCountTextView.Post(() =>
                {
                    itemCountTextView.Text = GetNumberOfItemsText();
                });
            };

            // The pane title carries the count at creation time; removals do not update it.
            AndroidX.Core.View.ViewCompat.SetAccessibilityPaneTitle(view, GetNumberOfItemsText());

            // Close
            AndroidX.Core.View.ViewCompat.AddAccessibilityAction(
                view,
                GetString(Resource.String.close),
                new CloseA11yCommand(this)
            );

            AndroidX.Core.View.ViewCompat.IsImportantForAccessibility(view);
            return view;
        }

        private string GetNumberOfItemsText()
        {
            return $"{LocalizationHelper.GetLocalizedText("selected_items_count")}: {_selectedItems.Count}";
        }
        
        public override void OnResume()
        {
            base.OnResume();
            // Subscribed here and removed in OnPause, so every resume leaves exactly one handler
            // per button.
            _clearItems.Click += ClearItems_Click;
            _confirmButton.Click += ConfirmButtonOnClick;
        }

        public override void OnPause()
        {
            base.OnPause();
            _clearItems.Click -= ClearItems_Click;
            _confirmButton.Click -= ConfirmButtonOnClick;
        }



        private void ConfirmButtonOnClick(object? sender, EventArgs e)
        {
            _accept?.Invoke();
        }

        /// <summary>
        /// The adapter gets no change notification here because the sheet closes right after.
        /// Receivers of the removal callback must treat a null key as the all-cleared case.
        /// </summary>
        private void ClearItems_Click(object? sender, EventArgs e)
        {
            _selectedItems.Clear();
            _onItemRemoved?.Invoke(null); // Informujemy o pełnym czyszczeniu
            Dismiss(); // Zamykamy dialog
        }

        /// <summary>
        /// Backs the custom close action so that accessibility services can dismiss the sheet;
        /// Perform reports success after dismissing.
        /// </summary>
        private sealed class CloseA11yCommand : Java.Lang.Object, AndroidX.Core.View.Accessibility.IAccessibilityViewCommand
        {
            private readonly BottomSheetDialogFragment _fragment;
            public CloseA11yCommand(BottomSheetDialogFragment fragment) => _fragment = fragment;

            public bool Perform(View? view, AndroidX.Core.View.Accessibility.AccessibilityViewCommandCommandArguments? arguments)
            {
                // Dialog.Dismiss() jest OK jako fallback (np. TalkBack/Switch Access)
                _fragment.Dismiss();
                return true;
            }
        }        
    }

    /// <summary>
    /// Lists the dictionary's entries in its enumeration order. Positions are resolved with
    /// ElementAt, so each bind walks the entries up to that position.
    /// </summary>
    public class SelectedItemsAdapter : RecyclerView.Adapter
    {
        private Dictionary<string, string> _selectedItems;
        private Action<string> _onItemRemoved; // Akcja przekazywana z zewnątrz

        public event EventHandler ItemRemoved;

        public SelectedItemsAdapter(Dictionary<string, string> selectedItems, Action<string> onItemRemoved)
        {
            _selectedItems = selectedItems;
            this._onItemRemoved = onItemRemoved;
        }
        
        public override int ItemCount => _selectedItems.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as SelectedItemViewHolder;
            var item = _selectedItems.ElementAt(position);
            viewHolder.Bind(item, OnItemRemovedInternal);
        }

        /// <summary>
        /// The reason is that a recycled holder must not remove its previous item before it is
        /// bound again.
        /// </summary>
        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            base.OnViewRecycled(holder);
            var viewHolder = holder as SelectedItemViewHolder;
            viewHolder.Unbind(); // Wyczyść powiązania przy recyklingu
        }        
        
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.selected_item_layout, parent, false);
            return new SelectedItemViewHolder(itemView);
        }

        /// <summary>
        /// Steps run in this order: local removal, external callback, full refresh, then
        /// ItemRemoved. The fragment's count handler therefore sees the dictionary without the
        /// item. Removing a key that is not present leaves the dictionary unchanged but still runs
        /// every later step.
        /// </summary>
        private void OnItemRemovedInternal(string item)
        {
            // Usuwamy element lokalnie
            _selectedItems.Remove(item);
            
            // Wywołujemy zewnętrzną logikę
            _onItemRemoved?.Invoke(item);

            // Informujemy adapter o zmianie zbioru danych
            NotifyDataSetChanged(); // Prostsze na razie, ale mniej efektywne niż NotifyItemRemoved
            ItemRemoved?.Invoke(this, EventArgs.Empty);
        }

        // ViewHolder
        private class SelectedItemViewHolder : RecyclerView.ViewHolder
        {
            private TextView _textView;

            private Button _removeButton;

            private KeyValuePair<string, string> _currentItem; // Przechowujemy cały item
            private Action<string> _onItemRemoved; // Callback

            public SelectedItemViewHolder(View itemView) : base(itemView)
            {
                _textView = itemView.FindViewById<TextView>(Resource.Id.itemName);
                _removeButton = itemView.FindViewById<Button>(Resource.Id.removeButton);
            }

            // Metoda do wiązania danych
            public void Bind(KeyValuePair<string, string> item, Action<string> onItemRemoved)
            {
                _currentItem = item;
                _textView.Text = item.Value; // Wyświetlamy wartość
                _onItemRemoved = onItemRemoved;
                // Labels the button with the remove word and the item text, so each row's button
                // is announced distinctly.
                _removeButton.ContentDescription = LocalizationHelper.GetLocalizedText("remove") + " " + item.Value;
                // Usuwamy stare listenery przed dodaniem nowego (ważne przy recyklingu)
                _removeButton.Click -= RemoveButton_Click;
                _removeButton.Click += RemoveButton_Click;
            }

            // Metoda do odłączania listenera
            public void Unbind()
            {
                 _removeButton.Click -= RemoveButton_Click;
            }

            private void RemoveButton_Click(object? sender, EventArgs e)
            {
                // Passes the key stored at the last Bind, so the removal targets the item this row
                // currently shows.
                _onItemRemoved?.Invoke(_currentItem.Key); // Przekazujemy KLUCZ do usunięcia
            }
                
        }
    }
}
