/*
 * Sets the captions of UI Text labels to one of seven languages when a scene starts, picking
 * strings by the active scene's name and the device's system language. Start runs once and
 * branches first on the scene: the main menu, the two scenes that share level-dependent hints, or
 * a third scene. It then branches on the language. In Scene1 and Scene2 the static
 * ControllingLvls.LvlNumber also decides which hint labels are written. For Arabic no caption is
 * assigned; the entries of the arabic array are enabled instead, and any other language or scene
 * name leaves every label as authored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each instance should have assigned, in the Inspector, the Text references that the branch for
/// its scene reaches. Every reached assignment dereferences its field, so an unassigned one throws
/// at that line, ends Start, and leaves every later label in that branch with its authored text.
/// </summary>
public class LanguageController : MonoBehaviour
{
    /// <summary>
    /// The first twelve fields (Garage through TrafficModeLockText) are written only in the
    /// MainMenu branch; Hits onward are written only in the game-scene branches. Restart, Restart2
    /// and Restart3, and likewise MainMenu, Menu and Menu2, receive the same word in every
    /// language, so they differ only in which Text object they point to.
    /// </summary>
    public Text Garage, Options, Special, Offers, NoAds, Select, Buy, SorryCashNoEnough, Music, Vibration, HurdelModelockText, TrafficModeLockText, Hits, TapInfo, ReleaseInfo, KeepPressing, ReleaseForbreak, Next, Restart, MainMenu, TotalCoins, Resume, Restart2, Menu, Restart3, Menu2, WatchVideoforEXTRALIFE, MoneyForExtraLife, NoThanks, Sorryyouareoutofcoins, SorryVideoisnotAvailable, Rateus, Question1, YesContinue, Taptostart, TapIntoLeft, TapIntoRight;
    /// <summary>
    /// Components that the Arabic branches of all three scenes enable in index order; an empty
    /// array makes those branches do nothing, and the Text fields above are not touched for Arabic.
    /// </summary>
    public ArabicText[] arabic;
    /// <summary>
    /// Runs once per enabled instance before its first frame update, so the labels reflect the
    /// system language and LvlNumber as they are at scene load. A later change to either is not
    /// applied until the scene loads again, and if another component writes the same labels,
    /// whichever writes last decides what is shown.
    /// </summary>
    private void Start()
    {
        // Scene names are compared with ordinary case-sensitive string equality, so a renamed
        // scene or a different casing such as "mainmenu" matches no branch and nothing is
        // translated. The name tested is the one SceneManager reports as active, which with
        // additive loading need not be the scene holding this object.
        if (SceneManager.GetActiveScene().name == "MainMenu")
        {
            // Only SystemLanguage.ChineseSimplified is matched here; ChineseTraditional and the
            // generic Chinese value fall through the whole chain and, like English, keep the
            // authored text.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                // Every text branch of the main menu assigns the same twelve labels, so a new
                // label has to be added to all seven language branches, or it stays in the
                // authored language for the locales that miss it.
                Garage.text = "车库";
                Options.text = "选件";
                Special.text = "特别";
                Offers.text = "优惠";
                // Only the Chinese branch replaces the NoAds caption; the French, German,
                // Japanese, Italian, Russian and Korean branches assign the literal "NoAds"
                // unchanged.
                NoAds.text = "无广告";
                Buy.text = "购买";
                SorryCashNoEnough.text = "抱歉!现金不足";
                Music.text = "音乐";
                Vibration.text = "振动";
                Select.text = "选择";
                HurdelModelockText.text = "清除15种流量模式以解锁此模式";
                TrafficModeLockText.text = "清除10个关卡模式以解锁该模式";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                // The French caption for Garage is the same word as the key, but it is still
                // assigned, so an edit made to this label in the scene is overwritten on French
                // devices.
                Garage.text = "Garage";
                Options.text = "Les options";
                Special.text = "Spécial";
                Offers.text = "Des offres";
                NoAds.text = "NoAds";
                Buy.text = "Acheter";
                SorryCashNoEnough.text = "Pardon! L'argent ne suffit pas";
                Music.text = "La musique";
                Vibration.text = "Vibration";
                Select.text = "Sélectionner";
                HurdelModelockText.text = "Terminez 15 niveaux de trafic pour déverrouiller ce mode";
                TrafficModeLockText.text = "Terminez 10 niveaux du mode Hurdel pour déverrouiller ce mode";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                Garage.text = "Garage";
                Options.text = "Optionen";
                Special.text = "Besondere";
                Offers.text = "Bietet an";
                NoAds.text = "NoAds";
                Buy.text = "Kaufen";
                SorryCashNoEnough.text = "Es tut uns leid! Bargeld ist nicht genug";
                Music.text = "Musik";
                Vibration.text = "Vibration";
                Select.text = "Wählen";
                HurdelModelockText.text = "Deaktivieren Sie den 15-stufigen Verkehrsmodus, um diesen Modus freizuschalten";
                TrafficModeLockText.text = "Schaffe 10 Level des Hürdenmodus, um diesen Modus freizuschalten";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                Garage.text = "ガレージ";
                Options.text = "オプション";
                Special.text = "特別";
                Offers.text = "オファー";
                NoAds.text = "NoAds";
                Buy.text = "購入";
                SorryCashNoEnough.text = "めんなさい！現金では十分ではありません";
                Music.text = "音楽";
                Vibration.text = "振動";
                Select.text = "選択する";
                HurdelModelockText.text = "このモードのロックを解除するには、15レベルのトラフィックモードをクリアします";
                TrafficModeLockText.text = "このモードのロックを解除するには、ハードルモードの10レベルをクリアします";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                Garage.text = "Box auto";
                Options.text = "Opzioni";
                Special.text = "Speciale";
                Offers.text = "offerte";
                NoAds.text = "NoAds";
                Buy.text = "Acquistare";
                SorryCashNoEnough.text = "Scusate! I contanti non sono sufficienti";
                Music.text = "Musica";
                Vibration.text = "Vibrazione";
                Select.text = "Selezionare";
                HurdelModelockText.text = "Cancella 15 livelli di modalità Traffico per sbloccare questa modalità";
                TrafficModeLockText.text = "Cancella 10 livelli della modalità hurdel per sbloccare questa modalità";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                Garage.text = "Гараж";
                Options.text = "Параметры";
                Special.text = "Особый";
                Offers.text = "Предложения";
                NoAds.text = "NoAds";
                Buy.text = "купить";
                SorryCashNoEnough.text = "Сожалею! Денег недостаточно";
                Music.text = "Музыка";
                Vibration.text = "вибрация";
                Select.text = "Выбрать";
                HurdelModelockText.text = "Очистите 15 уровней режима движения, чтобы разблокировать этот режим";
                TrafficModeLockText.text = "Очистить 10 уровней режима Hurdel, чтобы разблокировать этот режим";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                Garage.text = "차고";
                Options.text = "옵션";
                Special.text = "특별한";
                Offers.text = "제안";
                NoAds.text = "NoAds";
                Buy.text = "구입";
                SorryCashNoEnough.text = "죄송합니다! 현금이 충분하지 않습니다";
                Music.text = "음악";
                Vibration.text = "진동";
                Select.text = "고르다";
                HurdelModelockText.text = "이 모드의 잠금을 해제하려면 15 레벨의 트래픽 모드를 지우십시오";
                TrafficModeLockText.text = "이 모드의 잠금을 해제하려면 10 레벨의 허들 모드를 지우십시오";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                // Arabic sets no caption at all: the loop only sets enabled to true on each
                // ArabicText in the array, so what Arabic users see depends entirely on those
                // components and on the text the labels already hold.
                for (int i = 0; i < arabic.Length; i++)
                {
                    arabic[i].enabled = true;
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Scene1" || SceneManager.GetActiveScene().name == "Scene2")
        {
            // Scene1 and Scene2 share one block whose hint labels depend on the level number;
            // Scene3 has its own block further down without those checks.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                // Hits is written at every level in this block, before either level check, so its
                // field must always be assigned on Scene1 and Scene2 instances whose device
                // language has a text branch.
                Hits.text = "命中";
                // The four hold-and-release hints are written only when LvlNumber lies in 0..29
                // inclusive. For example, LvlNumber 15 sets all four, while 30 skips them, so in
                // levels outside that range those Text fields are never dereferenced and may stay
                // unassigned.
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "按住可移动";
                    ReleaseInfo.text = "释放停止";
                    KeepPressing.text = "持续按";
                    ReleaseForbreak.text = "休息休息";
                }
                // These seventeen labels, Next through YesContinue, are written at every level in
                // this block, so together with Hits their fields must be assigned on every Scene1
                // and Scene2 instance.
                Next.text = "下一个";
                Restart.text = "重新开始";
                MainMenu.text = "菜单";
                // The caption ends with a colon and holds no number; no coin amount is written
                // anywhere in this class.
                TotalCoins.text = "硬币总数:";
                Resume.text = "恢复";
                Restart2.text = "重新开始";
                Menu.text = "菜单";
                Restart3.text = "重新开始";
                Menu2.text = "菜单";
                WatchVideoforEXTRALIFE.text = "观看视频，享受更多生活";
                // The 200 here and in YesContinue is part of the literal string rather than read
                // from a variable, so changing that amount means editing both strings in every
                // language of both game-scene blocks.
                MoneyForExtraLife.text = "200额外寿命";
                NoThanks.text = "不用了，谢谢";
                Sorryyouareoutofcoins.text = "对不起，你没钱了";
                SorryVideoisnotAvailable.text = "抱歉!视频不可用";
                Rateus.text = "评分并留下评论，为您改进此游戏";
                Question1.text = "嘿，你想继续吗";
                YesContinue.text = "然后付200";
                // Turn hints are written only for LvlNumber 30..58 inclusive, the range right
                // after the hold hints. For example, LvlNumber 45 sets these three and skips the
                // four above, while 59 or any negative value sets neither group.
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "点按即可开始";
                    TapIntoLeft.text = "点击向左转";
                    TapIntoRight.text = "点击右转";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                // The French branch, like every language branch after it, repeats the Chinese
                // structure statement for statement, including both level checks. A change to
                // either range therefore has to be made in all seven copies or the languages will
                // disagree.
                Hits.text = "Les coups";
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "Appuyez et maintenez pour déplacer";
                    ReleaseInfo.text = "Relâchez pour arrêter";
                    KeepPressing.text = "Continuez à appuyer";
                    ReleaseForbreak.text = "Relâchez pour la pause";
                }
                Next.text = "Prochain";
                Restart.text = "Redémarrer";
                MainMenu.text = "Menu";
                TotalCoins.text = "Total de pièces:";
                Resume.text = "Reprendre";
                Restart2.text = "Redémarrer";
                Menu.text = "Menu";
                Restart3.text = "Redémarrer";
                Menu2.text = "Menu";
                WatchVideoforEXTRALIFE.text = "Regardez la vidéo pour une vie supplémentaire";
                MoneyForExtraLife.text = "200 pour la vie supplémentaire";
                NoThanks.text = "Non merci";
                Sorryyouareoutofcoins.text = "Désolé, vous n'avez plus de pièces";
                SorryVideoisnotAvailable.text = "Pardon! La vidéo n'est pas disponible";
                Rateus.text = "Notez et laissez un commentaire pour améliorer ce jeu pour vous";
                Question1.text = "Hé tu veux continuer";
                YesContinue.text = "Alors payez 200";
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "Appuyez pour commencer";
                    TapIntoLeft.text = "Appuyez sur tourner à gauche";
                    TapIntoRight.text = "Appuyez sur tourner à droite";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                // German assigns "Hits" unchanged; because the assignment still runs, any wording
                // set on that label in the scene is replaced on German devices.
                Hits.text = "Hits";
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "Zum Bewegen gedrückt halten";
                    ReleaseInfo.text = "Zum Stoppen loslassen";
                    KeepPressing.text = "Weiter drücken";
                    ReleaseForbreak.text = "Freigabe für Pause";
                }
                Next.text = "Nächster";
                Restart.text = "Neustart";
                // MainMenu, Menu and Menu2 get the same German word, matching how every other
                // language fills these three fields identically.
                MainMenu.text = "Speisekarte";
                TotalCoins.text = "Münzen gesamt:";
                Resume.text = "Fortsetzen";
                Restart2.text = "Neustart";
                Menu.text = "Speisekarte";
                Restart3.text = "Neustart";
                Menu2.text = "Speisekarte";
                WatchVideoforEXTRALIFE.text = "Video für EXTRA LIFE ansehen";
                MoneyForExtraLife.text = "200 für zusätzliches Leben";
                NoThanks.text = "Nein Danke";
                Sorryyouareoutofcoins.text = "Tut mir leid, dass du keine Münzen mehr hast";
                SorryVideoisnotAvailable.text = "Es tut uns leid! Video ist nicht verfügbar";
                Rateus.text = "Bewerte und hinterlasse einen Kommentar, um dieses Spiel für dich zu verbessern";
                Question1.text = "Hey, willst du fortfahren?";
                YesContinue.text = "Dann zahle 200";
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "Zum Starten tippen";
                    TapIntoLeft.text = "Tippen Sie auf nach links";
                    TapIntoRight.text = "Tippen Sie auf Rechts abbiegen";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                // The Japanese block follows the same order as the others; only the literals
                // differ, so it can be checked line by line against the Chinese block above.
                Hits.text = "ヒット数";
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "長押しして移動";
                    ReleaseInfo.text = "停止するリリース";
                    KeepPressing.text = "押し続ける";
                    ReleaseForbreak.text = "休憩のためのリリース";
                }
                Next.text = "次";
                Restart.text = "再起動";
                MainMenu.text = "メニュー";
                TotalCoins.text = "合計コイン:";
                Resume.text = "履歴書";
                Restart2.text = "再起動";
                Menu.text = "メニュー";
                Restart3.text = "再起動";
                Menu2.text = "メニュー";
                WatchVideoforEXTRALIFE.text = "エクストラライフのビデオを見る";
                MoneyForExtraLife.text = "余命200";
                NoThanks.text = "結構です";
                Sorryyouareoutofcoins.text = "ごめんなさい、コイン切れです";
                SorryVideoisnotAvailable.text = "ごめんなさい！ビデオは利用できません";
                Rateus.text = "このゲームを改善するために、評価してコメントを残してください";
                Question1.text = "続けますか";
                YesContinue.text = "その後、200を支払う";
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "タップして開始";
                    TapIntoLeft.text = "左折をタップ";
                    TapIntoRight.text = "右折をタップ";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                // Italian branch for Scene1 and Scene2; its hold hints and turn hints use the same
                // inclusive ranges, 0..29 and 30..58.
                Hits.text = "Colpi";
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "Tenere premuto per spostarsi";
                    ReleaseInfo.text = "Rilasciare per interrompere";
                    KeepPressing.text = "Continua a premere";
                    ReleaseForbreak.text = "Rilascio per pausa";
                }
                Next.text = "Il prossimo";
                Restart.text = "Ricomincia";
                MainMenu.text = "Menù";
                TotalCoins.text = "Monete totali:";
                Resume.text = "Curriculum vitae";
                Restart2.text = "Ricomincia";
                Menu.text = "Menù";
                Restart3.text = "Ricomincia";
                Menu2.text = "Menù";
                WatchVideoforEXTRALIFE.text = "Guarda il video per una vita extra";
                MoneyForExtraLife.text = "200 per una vita extra";
                NoThanks.text = "No grazie";
                Sorryyouareoutofcoins.text = "Mi dispiace che tu abbia esaurito le monete";
                SorryVideoisnotAvailable.text = "Scusate! Il video non è disponibile";
                Rateus.text = "Valuta e lascia un commento per migliorare questo gioco per te";
                Question1.text = "Ehi, vuoi continuare?";
                YesContinue.text = "Quindi paga 200";
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "Tocca per iniziare";
                    TapIntoLeft.text = "Tocca gira a sinistra";
                    TapIntoRight.text = "Tocca gira a destra";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                // Russian branch; as in the others, Next through YesContinue are set
                // unconditionally and only the two hint groups are gated on LvlNumber.
                Hits.text = "Хиты";
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "Нажмите и удерживайте для перемещения";
                    ReleaseInfo.text = "Отпустите, чтобы остановить";
                    KeepPressing.text = "Продолжайте нажимать";
                    ReleaseForbreak.text = "Отпустить на перерыв";
                }
                Next.text = "следующий";
                Restart.text = "Начать сначала";
                MainMenu.text = "Меню";
                TotalCoins.text = "Всего монет:";
                Resume.text = "Продолжить";
                Restart2.text = "Начать сначала";
                Menu.text = "Меню";
                Restart3.text = "Начать сначала";
                Menu2.text = "Меню";
                WatchVideoforEXTRALIFE.text = "Смотрите видео для дополнительной жизни";
                MoneyForExtraLife.text = "200 за дополнительную жизнь";
                NoThanks.text = "Спасибо, не надо";
                Sorryyouareoutofcoins.text = "Извините, у вас нет денег";
                SorryVideoisnotAvailable.text = "Сожалею! Видео недоступно";
                Rateus.text = "Оцените и оставьте комментарий, чтобы улучшить эту игру для вас";
                Question1.text = "Эй, ты хочешь продолжить?";
                YesContinue.text = "Тогда заплати 200";
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "Нажмите, чтобы начать";
                    TapIntoLeft.text = "Нажмите повернуть налево";
                    TapIntoRight.text = "Нажмите повернуть направо";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                // Korean is the last language with literal strings in this block; reaching the
                // Arabic test below means none of the seven text branches matched.
                Hits.text = "조회수";
                if (ControllingLvls.LvlNumber >= 0 && ControllingLvls.LvlNumber <= 29)
                {
                    TapInfo.text = "누르고 있으면 이동";
                    ReleaseInfo.text = "멈춤";
                    KeepPressing.text = "계속 눌러";
                    ReleaseForbreak.text = "휴식을위한 릴리스";
                }
                Next.text = "다음";
                Restart.text = "재시작";
                MainMenu.text = "메뉴";
                TotalCoins.text = "총 동전:";
                Resume.text = "이력서";
                Restart2.text = "재시작";
                Menu.text = "메뉴";
                Restart3.text = "재시작";
                Menu2.text = "메뉴";
                WatchVideoforEXTRALIFE.text = "여분의 삶을위한 비디오 시청";
                MoneyForExtraLife.text = "여분의 삶을위한 200";
                NoThanks.text = "고맙지 만 사양 할게";
                Sorryyouareoutofcoins.text = "동전이 부족해서 죄송합니다";
                SorryVideoisnotAvailable.text = "죄송합니다! 비디오를 사용할 수 없습니다";
                Rateus.text = "이 게임을 개선하기 위해 의견을 평가하고 남겨주세요";
                Question1.text = "계속 하시겠습니까?";
                YesContinue.text = "그런 다음 200을 지불하십시오";
                if (ControllingLvls.LvlNumber >= 30 && ControllingLvls.LvlNumber <= 58)
                {
                    Taptostart.text = "시작하려면 탭하세요";
                    TapIntoLeft.text = "좌회전 탭";
                    TapIntoRight.text = "우회전";
                }
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                // Same as the main-menu Arabic branch: only the arabic components are enabled. For
                // Arabic the level ranges therefore have no effect, and neither hint group is
                // written in these scenes.
                for (int i = 0; i < arabic.Length; i++)
                {
                    arabic[i].enabled = true;
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Scene3")
        {
            // Scene3 uses a reduced set with no LvlNumber checks. TapInfo and ReleaseInfo are
            // always written, while KeepPressing, ReleaseForbreak, Taptostart, TapIntoLeft and
            // TapIntoRight are never touched, so those five fields may stay unassigned on a Scene3
            // instance.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                Hits.text = "命中";
                // In Scene3 the hold hints are written at every level, whereas Scene1 and Scene2
                // write them only for LvlNumber 0..29.
                TapInfo.text = "按住可移动";
                ReleaseInfo.text = "释放停止";
                // From Next through YesContinue the strings equal those in the Scene1/Scene2 block
                // for the same language, so a wording change has to be copied to both blocks.
                Next.text = "下一个";
                Restart.text = "重新开始";
                MainMenu.text = "菜单";
                TotalCoins.text = "硬币总数:";
                Resume.text = "恢复";
                Restart2.text = "重新开始";
                Menu.text = "菜单";
                Restart3.text = "重新开始";
                Menu2.text = "菜单";
                WatchVideoforEXTRALIFE.text = "观看视频，享受更多生活";
                MoneyForExtraLife.text = "200额外寿命";
                NoThanks.text = "不用了，谢谢";
                Sorryyouareoutofcoins.text = "对不起，你没钱了";
                SorryVideoisnotAvailable.text = "抱歉!视频不可用";
                Rateus.text = "评分并留下评论，为您改进此游戏";
                Question1.text = "嘿，你想继续吗";
                // The 200 in this string is a literal, exactly as in the game-scene blocks above.
                YesContinue.text = "然后付200";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                // French Scene3 captions: the same literals as the French Scene1/Scene2 block,
                // minus the level-gated hints that Scene3 does not write.
                Hits.text = "Les coups";
                TapInfo.text = "Appuyez et maintenez pour déplacer";
                ReleaseInfo.text = "Relâchez pour arrêter";
                Next.text = "Prochain";
                Restart.text = "Redémarrer";
                MainMenu.text = "Menu";
                TotalCoins.text = "Total de pièces:";
                Resume.text = "Reprendre";
                Restart2.text = "Redémarrer";
                Menu.text = "Menu";
                Restart3.text = "Redémarrer";
                Menu2.text = "Menu";
                WatchVideoforEXTRALIFE.text = "Regardez la vidéo pour une vie supplémentaire";
                MoneyForExtraLife.text = "200 pour la vie supplémentaire";
                NoThanks.text = "Non merci";
                Sorryyouareoutofcoins.text = "Désolé, vous n'avez plus de pièces";
                SorryVideoisnotAvailable.text = "Pardon! La vidéo n'est pas disponible";
                Rateus.text = "Notez et laissez un commentaire pour améliorer ce jeu pour vous";
                Question1.text = "Hé tu veux continuer";
                YesContinue.text = "Alors payez 200";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                // German Scene3 branch; Hits again keeps the literal "Hits" and is overwritten on
                // German devices.
                Hits.text = "Hits";
                TapInfo.text = "Zum Bewegen gedrückt halten";
                ReleaseInfo.text = "Zum Stoppen loslassen";
                Next.text = "Nächster";
                Restart.text = "Neustart";
                MainMenu.text = "Speisekarte";
                TotalCoins.text = "Münzen gesamt:";
                Resume.text = "Fortsetzen";
                Restart2.text = "Neustart";
                Menu.text = "Speisekarte";
                Restart3.text = "Neustart";
                Menu2.text = "Speisekarte";
                WatchVideoforEXTRALIFE.text = "Video für EXTRA LIFE ansehen";
                MoneyForExtraLife.text = "200 für zusätzliches Leben";
                NoThanks.text = "Nein Danke";
                Sorryyouareoutofcoins.text = "Tut mir leid, dass du keine Münzen mehr hast";
                SorryVideoisnotAvailable.text = "Es tut uns leid! Video ist nicht verfügbar";
                Rateus.text = "Bewerte und hinterlasse einen Kommentar, um dieses Spiel für dich zu verbessern";
                Question1.text = "Hey, willst du fortfahren?";
                YesContinue.text = "Dann zahle 200";
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                // Japanese Scene3 branch; the same twenty labels as every Scene3 language branch,
                // in the same order.
                Hits.text = "ヒット数";
                TapInfo.text = "長押しして移動";
                ReleaseInfo.text = "停止するリリース";
                Next.text = "次";
                Restart.text = "再起動";
                MainMenu.text = "メニュー";
                TotalCoins.text = "合計コイン:";
                Resume.text = "履歴書";
                Restart2.text = "再起動";
                Menu.text = "メニュー";
                Restart3.text = "再起動";
                Menu2.text = "メニュー";
                WatchVideoforEXTRALIFE.text = "エクストラライフのビデオを見る";
                MoneyForExtraLife.text = "余命200";
                NoThanks.text = "結構です";
                Sorryyouareoutofcoins.text = "ごめんなさい、コイン切れです";
                SorryVideoisnotAvailable.text = "ごめんなさい！ビデオは利用できません";
                Rateus.text = "このゲームを改善するために、評価してコメントを残してください";
                Question1.text = "続けますか";
                YesContinue.text = "その後、200を支払う";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                // Italian Scene3 branch; the strings match the Italian game-scene block above.
                Hits.text = "Colpi";
                TapInfo.text = "Tenere premuto per spostarsi";
                ReleaseInfo.text = "Rilasciare per interrompere";
                Next.text = "Il prossimo";
                Restart.text = "Ricomincia";
                MainMenu.text = "Menù";
                TotalCoins.text = "Monete totali:";
                Resume.text = "Curriculum vitae";
                Restart2.text = "Ricomincia";
                Menu.text = "Menù";
                Restart3.text = "Ricomincia";
                Menu2.text = "Menù";
                WatchVideoforEXTRALIFE.text = "Guarda il video per una vita extra";
                MoneyForExtraLife.text = "200 per una vita extra";
                NoThanks.text = "No grazie";
                Sorryyouareoutofcoins.text = "Mi dispiace che tu abbia esaurito le monete";
                SorryVideoisnotAvailable.text = "Scusate! Il video non è disponibile";
                Rateus.text = "Valuta e lascia un commento per migliorare questo gioco per te";
                Question1.text = "Ehi, vuoi continuare?";
                YesContinue.text = "Quindi paga 200";
            }
            else if (Application.systemLanguage == SystemLanguage.Russian)
            {
                // Russian Scene3 branch; with no level check, TapInfo and ReleaseInfo are written
                // for every level of this scene.
                Hits.text = "Хиты";
                TapInfo.text = "Нажмите и удерживайте для перемещения";
                ReleaseInfo.text = "Отпустите, чтобы остановить";
                Next.text = "следующий";
                Restart.text = "Начать сначала";
                MainMenu.text = "Меню";
                TotalCoins.text = "Всего монет:";
                Resume.text = "Продолжить";
                Restart2.text = "Начать сначала";
                Menu.text = "Меню";
                Restart3.text = "Начать сначала";
                Menu2.text = "Меню";
                WatchVideoforEXTRALIFE.text = "Смотрите видео для дополнительной жизни";
                MoneyForExtraLife.text = "200 за дополнительную жизнь";
                NoThanks.text = "Спасибо, не надо";
                Sorryyouareoutofcoins.text = "Извините, у вас нет денег";
                SorryVideoisnotAvailable.text = "Сожалею! Видео недоступно";
                Rateus.text = "Оцените и оставьте комментарий, чтобы улучшить эту игру для вас";
                Question1.text = "Эй, ты хочешь продолжить?";
                YesContinue.text = "Тогда заплати 200";
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                // Korean Scene3 branch, the last one with literal strings in this class.
                Hits.text = "조회수";
                TapInfo.text = "누르고 있으면 이동";
                ReleaseInfo.text = "멈춤";
                Next.text = "다음";
                Restart.text = "재시작";
                MainMenu.text = "메뉴";
                TotalCoins.text = "총 동전:";
                Resume.text = "이력서";
                Restart2.text = "재시작";
                Menu.text = "메뉴";
                Restart3.text = "재시작";
                Menu2.text = "메뉴";
                WatchVideoforEXTRALIFE.text = "여분의 삶을위한 비디오 시청";
                MoneyForExtraLife.text = "여분의 삶을위한 200";
                NoThanks.text = "고맙지 만 사양 할게";
                Sorryyouareoutofcoins.text = "동전이 부족해서 죄송합니다";
                SorryVideoisnotAvailable.text = "죄송합니다! 비디오를 사용할 수 없습니다";
                Rateus.text = "이 게임을 개선하기 위해 의견을 평가하고 남겨주세요";
                Question1.text = "계속 하시겠습니까?";
                YesContinue.text = "그런 다음 200을 지불하십시오";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                // Arabic in Scene3 behaves as in the other scenes, enabling only the arabic
                // entries. A scene named anything other than MainMenu, Scene1, Scene2 or Scene3
                // skips every branch and leaves all labels unchanged.
                for (int i = 0; i < arabic.Length; i++)
                {
                    arabic[i].enabled = true;
                }
            }
        }
    }
}
