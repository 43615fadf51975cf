using UnityEngine;
using strange.extensions.context.impl;

public class StrangeInitializer : ContextView 
{
		void Start()
		{
			context=new MyContext(this);

		}
		
		// Update is called once per frame
		void Update () {
			
		}

	
}
