/*
 * Swaps background materials each time numbers.shown lands on a new multiple of 5000. This
 * renderer shows the current material (now) and Stage_Back2 shows the next one. FixedUpdate starts
 * a fade, lowers the current material's alpha by 0.01 per step, and once this renderer's material
 * is fully transparent, Change advances now and next through 1 to 3 and all three alphas return to
 * 1.
 */
using UnityEngine;

public class Background : MonoBehaviour
{
		public GameObject Stage_Back2;
		public Material Tank_back_1;
		public Material Tank_back_2;
		public Material Tank_back_3;
	
		public Numbers numbers;
	
		/// <summary>
		/// The shown value that last started a fade, so a score held on one multiple starts only
		/// one fade.
		/// </summary>
		public int num;
		public int now;
		public int next;
		public bool fade;
		public bool change;
		// Use this for initialization
		void Start () {
				// Starting at 0 keeps a shown value of 0, itself a multiple of 5000, from starting
				// a fade at once.
				num=0;
				renderer.material=Tank_back_1;
		Stage_Back2.renderer.material=Tank_back_2;
				Tank_back_1.color=new Color(1,1,1,1);
				Tank_back_2.color=new Color(1,1,1,1);
				Tank_back_3.color=new Color(1,1,1,1);
				now=1;
				next=2;
		}
	
		// Update is called once per frame
		void FixedUpdate () {
				if(numbers.shown%5000 == 0){
						if(num != numbers.shown){
								Debug.Log("5000");
								num=numbers.shown;
								fade=true;
						}
				}
				if(fade){
						if(now == 1){
								Tank_back_1.color-=new Color(0,0,0,0.01f);
						}
						if(now == 2){
								Tank_back_2.color-=new Color(0,0,0,0.01f);
						}
						if(now == 3){
								Tank_back_3.color-=new Color(0,0,0,0.01f);
						}
						
						// The fade ends when the material on this renderer reaches zero alpha,
						// about 100 steps from opaque.
						Color color=renderer.material.color;
						if(color.a <= 0.0f){
								Change();
								Tank_back_1.color=new Color(1,1,1,1);
								Tank_back_2.color=new Color(1,1,1,1);
								Tank_back_3.color=new Color(1,1,1,1);
								fade=false;
						}
				}
		
				if(change=true){
						if(next == 1){
								Stage_Back2.renderer.material=Tank_back_1;
						}
						if(next == 2){
								Stage_Back2.renderer.material=Tank_back_2;
						}
						if(next == 3){
								Stage_Back2.renderer.material=Tank_back_3;
						}
						if(now == 1){
								renderer.material=Tank_back_1;
						}
						if(now == 2){
								renderer.material=Tank_back_2;
						}
						if(now == 3){
								renderer.material=Tank_back_3;
						}
						change=false;
				}
		}
		private void Change(){
				// The cycle wraps after 3: with now 3 and next 1, the call leaves now 1 and next
				// 2.
				now=next;
				next+=1;
				if(next > 3){
						next=1;
				}
				change = true;
		}
}
