/*
 * Lists login providers as buttons. Each button carries its provider as a JSON string in its tag,
 * and a click hands that string to the handler given at construction.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Wilma.Droid.Activities;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Droid.Adapters;

public class OidcProviderAdapter : ArrayAdapter<OidcProvider>
{

    private readonly Func<string, Task> ButtonClickHandler;

    public OidcProviderAdapter(Context context, IList<OidcProvider> list, Func<string, Task> clickHandler) : base(context, 0, list)
    {
        ButtonClickHandler = clickHandler;
    }

    public override View? GetView(int position, View? convertView, ViewGroup parent)
    {
        var provider = GetItem(position);

        var view = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.AdapterLoginButton, parent, false);

        var btn = view.FindViewById<Button>(Resource.Id.button1);

        btn.Text = provider.Name;
        // The tag holds the serialized provider, so the click handler can recover it from the
        // button alone, without the list position.
        btn.Tag = (Java.Lang.Object)JsonConvert.SerializeObject(provider);

        btn.Click -= Btn_Click; //Otetaan ensin click irti koska softa välillä kaatuu, kun eventtiä rekisteröidään uudelleen samaan view:aan.
        btn.Click += Btn_Click; //Asetetaan clickeri
        return view;
    }

    /// <summary>
    /// Reads the tag of the clicked button. The handler receives the JSON string, not an
    /// OidcProvider, and must deserialize it itself.
    /// </summary>
    private async void Btn_Click(object sender, EventArgs e)
    {
        var providerString = ((Button)sender).Tag.ToString();
        
        await ButtonClickHandler?.Invoke(providerString);
    }
}
