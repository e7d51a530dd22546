/*
 * What the feedback e-mail from the main menu carries.
 */
public class AGameUtils {
	public static string EMAIL_SUBJECT = "Feedback";
	public static string PACKAGE_NAME = "com.was.rescue.car.transporter";
	public static string EMAIL_VERSION = "1.0";
	public static string EMAIL_ID = "feedback@example.com";
}
