using System.Collections.Generic;

/// <summary>
/// The named data models of one game.
/// </summary>
public class GameModel
{
    private Dictionary<string, object> _dataModels = new Dictionary<string, object>();

    public void AddDataModel(string name, object dataModel)
    {
        _dataModels[name] = dataModel;
    }

    /// <summary>
    /// Null when no model has the name, or when it is not a T.
    /// </summary>
    public T GetDataModel<T>(string name) where T : class
    {
        object dataModel;
        _dataModels.TryGetValue(name, out dataModel);
        return dataModel as T;
    }

    public bool ContainsDataModel(string name)
    {
        return _dataModels.ContainsKey(name);
    }
}
