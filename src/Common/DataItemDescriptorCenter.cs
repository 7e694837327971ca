/*
 * Empty class whose only member is a parameterless constructor; it holds no state.
 */
namespace Common
{
  public class DataItemDescriptorCenter
  {
    public DataItemDescriptorCenter()
    {

    }
  }
}
