/*
 * Carries no data; each instance only stands for one falling luck bag.
 */
using UnityEngine;


public class SpringLuckBagItemVo
{

    public SpringLuckBagItemVo()
    {


    }

 

}
