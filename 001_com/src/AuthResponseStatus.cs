// Response status code
public enum AuthResponseStatus
{
	OK,
    NOT_AUTHORISED
}
