namespace CydeTo.Model
{
    /// <summary>
    /// The answer shape of the profile-centre calls: a success flag, the data and a message.
    /// </summary>
    public class ResponseModel<T>
    {
        public bool IsSuccess { get; set; }

        public T data { get; set; }

        public string message { get; set; }
    }
}
