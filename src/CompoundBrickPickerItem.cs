/// <summary>
/// count bricks come from a new picker of the factory; a count of 0 skips the item.
/// </summary>
public class CompoundBrickPickerItem
{
    public IBrickPickerFactory brickPickerFactory;
    public int count;

    public CompoundBrickPickerItem(IBrickPickerFactory brickPickerFactoryIn, int countIn)
    {
        brickPickerFactory = brickPickerFactoryIn;
        count = countIn;
    }
}
