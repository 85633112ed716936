/*
 * Debug dialog for previewing text in system fonts, where a label renders one sample paragraph in
 * one font name. Buttons rotate through the font list, rotate through the sample paragraphs, or
 * step the font size. Both lists are rotated in place so index 0 is always the current entry, and
 * every change ends in Draw, which rebuilds the label from those front entries. Show loads the
 * dialog prefab from Resources and adds it through RootUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class SystemFontTest : BaseDialog {

    [SerializeField]
    private UILabel fontLbl;

    [SerializeField]
    private UILabel label;

    /// <summary>
    /// Sample paragraphs in Latin, Japanese, Cyrillic and Korean script, so each font can be
    /// checked across character sets.
    /// </summary>
    private List<string> sampleStrings = new List<string> 
    {
"Aegis was originally from an extremely privileged background on his home realm, and rarely had to even lift a finger to get what he wanted. As a young man he was rather arrogant and spoilt, with little regard for others. It was expected that he would go into trading or politics, as members of his family had done before. It was certainly not anticipated that he would join the military.",
"イージスは故郷での生まれは非常に恵まれており、指ひとつ動かさずとも望むものを何でも手に入れられる立場にいた。若者時代は横柄な甘ったれで、他者のことなどろくにかえりみずに育った。 家の伝統どおりに商いか政治に進むかと思われていた彼が軍人となるなど、誰が想像し得ただろうか。",
"Эгида рос в знатной семье, и все его желания исполнялись в мгновение ока. В юности он был весьма высокомерным и избалованным и не заботился интересами других людей. Его родители ожидали, что он посвятит свою жизнь торговле или политике, как было принято в их роду. Они никак не ожидали, что их сын станет воином.",
"이지스는 그의 고향에서는 무소불위의 권력을 가진 특권층의 자식이였습니다. 그는 오만하고 타인에 대한 배려가 없었습니다. 모두가 그의 가족들과 같이 교역과 정치에 참여할 것이라고 생각했지만, 예상과 달리 그는 군에 입대하였습니다.",
"However, when Aegis’ home realm was attacked by the Ruin, and he saw people dying all around him, he realised that his wealth and privilege meant nothing. They might divide people in life, but the threat of death is what unites everyone.",
"故郷が破滅の軍勢に襲われ、周囲で人が次々と命を落としていく様を目にしたことで、イージスは財産や血筋がいかに無意味かを思い知ったという。生きている間はそれらが人々を分かつものの、死の脅威は万人を繋ぐのだと。",
"Но когда родной мир Эгиды был атакован Разрушителями, и он увидел, как вокруг него гибнут люди, он понял, что всё его состояние и привилегии ничего не значат. Они могут разделять людей в обычной жизни, но смерть и ужас объединяют всех.",
"이지스의 고향이 파멸의 기사단에 의해 공격을 받았을때, 그와 가까웠던 이들의 죽음을 목격하고 그는 부와 특권은 아무것도 의미하지 않는 다는 것을 깨달았습니다. 부와 특권으로 사람들을 분리할 수 있을진 몰라도 죽음의 위협은 모두를 결속시켰습니다.",
"He enlisted immediately in the army, much to the horror of his family, who had fled their home town and were safely ensconced in a nearby city. They encouraged him to join them and let other people do the fighting. He refused.",
"決意したイージスは即座に軍に志願し、住んでいた町から逃れて近くの街に身を隠していた家族一同を驚愕させた。戦いは他の者に任せて共に来るよう促されたものの、彼は断固として拒否した。",
"Он немедленно вступил в ряды армии, к ужасу своего клана, который бежал из родного дома и нашёл убежище в соседнем городке. Они уговаривали его пойти с ними и оставить битву другим. Но он отказался.",
"그는 군에 바로 입대하였고 고향을 떠나 근처의 도시에 자리잡은 그의 가족들은 모두 경악했습니다. 가족들은 그가 같이 피난을 가길 원했지만 그는 거절했습니다.",
"The tough training Aegis endued helped shape him from an overprivileged brat into a truly noble man. Now he has come to Estara, Aegis has devoted himself to defending the realm from the Ruin threat. He seeks to protect all around him, regardless of their differences.",
"イージスは過酷な訓練に耐え、甘やかされた思い上がりから高潔なる勇士へと変貌していった。そしてエスターラを訪れ、破滅の脅威からこの地を守り抜いてみせると誓いを立てている。個々の出自や主張にかかわらず、周囲の者たちを分け隔てなく守ることを身上としている。",
"Тяжёлые тренировки, которым подвергал себя Эгида, помогли сделать из привилегированного баловня настоящего благородного воина. Теперь Эгида пришёл в Эстару и посвятил себя защите этого мира от угрозы Разрушителей. Он стремится защитить всех вокруг, не взирая на их различия.",
"고된 훈련을 통해 이지스는 특권층의 망나니 같았던 그는 진정한 고귀한 귀족으로 모습을 갖추었습니다. 이제 그는 에스타라에 와서 파멸의 기사단의 위협에서 부터 세계를 구하고자 헌신하였습니다. 그는 차별 없이 그의 주변에 있는 모든 이를 보호하고자 합니다.",
"Aegis has a deep affection and admiration for Alandra Aurelius of the Guardian forces. However, the war keeps them both busy, and it is their fondest hope that when the fighting is over they will have time to build a life together.",
"イージスはガーディアンのアランドラ・アウレリウスに強い敬意と好意を抱いている。今は戦乱によりそれどころではないものの、戦いが終わった時は共に生きていけないだろうかとお互いに望んでいるようだ。",
"Эгид испытывает глубокие чувства к Стражнице Аландре Аурелий. Но война не оставляет времени на личную жизнь, и они оба надеются, что, покончив с битвами, они наконец смогут остаться только вдвоем.",
"이지스는 기사단의 알란드라 오렐리우스 장군에 대한 깊은 애정을 가지고 있습니다. 전쟁이 끝나면 함께 살아 갈 수 있을 것이라는 기대를 가지고 있습니다" };

    /// <summary>
    /// Font names tried one at a time by writing the front entry into the loaded font's fontNames,
    /// while a second label shows which name is active.
    /// </summary>
    private List<string> fonts = new List<string> 
    {
	"Arial",
	"AppleGothic",
	"Hiragino Kaku Gothic ProN",
	"Arial Unicode MS",
	"Heiti K",
	"DB LCD Temp",
	"Helvetica",
	"Marker Felt",
	"Times New Roman",
	"Verdana",
	"Georgia",
	"Arial Rounded MT Bold",
	"Trebuchet MS",
	"Heiti TC",
	"Geeza Pro",
	"Courier",
	"ArialMT",
	"Heiti J",
	"Arial Hebrew",
	"Courier New",
	"Zapfino",
	"American Typewriter",
	"Heiti SC",
	"Helvetica Neue",
	"Thonburi" };

    protected override void Start() {
        base.Start();
        Draw();
    }

    public void NextFont() {
        // Moves the front name to the end, so [A, B, C] becomes [B, C, A] and B is drawn next.
        fonts.Add(fonts[0]);
        fonts.RemoveAt(0);
        Draw();
    }

    public void PrevFont() {
        // Reverse rotation that moves the last name to the front, so [A, B, C] becomes [C, A, B].
        fonts.Insert(0, fonts[fonts.Count - 1]);
        fonts.RemoveAt(fonts.Count - 1);
        Draw();
    }

    public void NextText() {
        // Same rotation as NextFont, applied to the sample paragraphs.
        sampleStrings.Add(sampleStrings[0]);
        sampleStrings.RemoveAt(0);
        Draw();
    }

    public void PrevText() {
        // Inserts first, then removes the last slot, which after the insert still holds the
        // duplicated final paragraph.
        sampleStrings.Insert(0, sampleStrings[sampleStrings.Count - 1]);
        sampleStrings.RemoveAt(sampleStrings.Count - 1);
        Draw();
    }

    public void PrevSize() {
        // The size changes by one per press, with no lower or upper bound here.
        label.fontSize--;
        Draw();
    }

    public void NextSize() {
        label.fontSize++;
        Draw();
    }

    private void Draw() {
        // The font asset's fontNames is overwritten on each draw, so the label always uses the
        // current front font name.
        Font font = Resources.Load("test/DummyFont") as Font;
        font.fontNames = new string[]{ fonts[0] };
        fontLbl.text = fonts[0];
        label.trueTypeFont = font;
        // Empties and processes the label under the new font and size before the sample paragraph
        // is assigned.
        label.text = string.Empty;
        label.ProcessText();
        label.text = sampleStrings[0];
    }

    public static void Show() {
        // Loads the dialog prefab by resource path and hands it to RootUI, so a static call can
        // open the dialog without a scene reference.
        Object obj = Resources.Load("test/FontTest");
        RootUI.AddDialogPrefab(obj);
    }
}
