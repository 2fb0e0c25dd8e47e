/*
 * Empty class: its constructor does nothing and it declares no other members.
 */
using protocol;

public class SceneProxy
{
    public SceneProxy() 
    {
    }

    
}
