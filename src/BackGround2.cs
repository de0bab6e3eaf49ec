/*
 * Cross-fades four background sprites in turn: Start shows only the first, ChangeBackground moves
 * now through 1 to 4 and keeps the previous index in last, and Update lowers that previous
 * sprite's alpha by 0.01 per frame, about 100 frames from opaque to clear.
 */
using UnityEngine;

public class BackGround2 : MonoBehaviour
{
		public tk2dSprite BackGround01;
		public tk2dSprite BackGround02;
		public tk2dSprite BackGround03;
		public tk2dSprite BackGround04;

		public int last;
		public int now;
		public bool fade;
	
		// Use this for initialization
		void Start ()
		{
				now=1;
				BackGround01.color=new Color(1,1,1,1);
				BackGround02.color=new Color(1,1,1,0);
				BackGround03.color=new Color(1,1,1,0);
				BackGround04.color=new Color(1,1,1,0);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if(now == 1 && now == 2){
						BackGround02.color=new Color(1,1,1,1);
				}
				if(now == 3){
						BackGround03.color=new Color(1,1,1,1);
				}
				if(now == 4){
						BackGround04.color=new Color(1,1,1,1);
				}

				if(last == 1){
						if(BackGround01.color.a > 0.0f){
								// While sprite 1 fades out, sprite 2 is held opaque so it shows
								// through underneath.
								BackGround02.color=new Color(1,1,1,1);
								BackGround01.color-=new Color(0,0,0,0.01f);
						}
				}
				if(last == 2){
						if(BackGround02.color.a > 0.0f){
								BackGround02.color-=new Color(0,0,0,0.01f);
						}
				}
				if(last == 3){
						if(BackGround03.color.a > 0.0f){
								BackGround03.color-=new Color(0,0,0,0.01f);
						}
				}
				if(last == 4){
						if(BackGround04.color.a > 0.0f){
								BackGround04.color-=new Color(0,0,0,0.01f);
						}
				}
				// Back at index 1, sprite 1 becomes opaque again only once sprite 4 has faded
				// fully.
				if(now == 1){
						if(BackGround04.color.a <= 0.0f){
								BackGround01.color=new Color(1,1,1,1);
						}
				}
		}
		public void ChangeBackground(){
				// The index wraps after 4: with now at 4, last becomes 4 and now returns to 1.
				last=now;
				now+=1;
				if(now > 4){
						now=1;
				}
		}
}
