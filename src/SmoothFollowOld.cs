/*
 * The crane levels' follow camera, switched on and off through enabled; it follows its target as
 * SmoothFollow does.
 */
public class SmoothFollowOld : SmoothFollow {
}
