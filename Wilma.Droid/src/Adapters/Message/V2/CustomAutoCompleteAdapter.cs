using Android.Content;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Droid.Adapters.Message.V2;

/// <summary>
/// Suggestion list of recipients shown by their labels; positions map back to the models.
/// </summary>
public class CustomAutoCompleteAdapter : ArrayAdapter<Java.Lang.Object>
{
    private List<RecipientModel> _models;

    public CustomAutoCompleteAdapter(Context context, int resource, List<RecipientModel> models) : base(context, resource)
    {
        UpdateItems(models);
    }

    public void UpdateItems(List<RecipientModel> models)
    {
        _models = models;
        Clear();
        AddAll(models.Select(x => (Java.Lang.Object)new Java.Lang.String(x.Label)).ToList());
        NotifyDataSetChanged();
    }

    public RecipientModel GetModel(int position) => _models.ElementAtOrDefault(position);
}
