/*
 * Ties HeroAttriView to the shared UI proxy base and adds nothing else.
 */
using protocol;

public class HeroAttriProxy : UIProxy<HeroAttriView> {
    public HeroAttriProxy() 
	{
	}
}
