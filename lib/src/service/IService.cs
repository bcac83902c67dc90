namespace lib.service
{
    /// <summary>
    /// IService
    /// </summary>
    public interface IService
    {
        void connectServerService();
    }
}
