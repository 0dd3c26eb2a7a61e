/// <summary>
/// Declares a setup call, Init, and a factory method for IBrickPicker instances.
/// </summary>
public interface IBrickPickerFactory
{
    void Init();

    IBrickPicker CreateBrickPicker();
}
