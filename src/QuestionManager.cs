/*
 * Fills the question text and three answer texts from an XML TextAsset, choosing the entry by the
 * current scene's category level. Start caches the asset text and shows the first question.
 * Afterwards, any script can set the static BringNextQuestion flag; the next Update then re-reads
 * the level, re-parses the cached XML and clears the flag.
 */
using System.Xml;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class QuestionManager : MonoBehaviour
{
	Scene m_Scene;
	
    public TextAsset xmlRawFile;
    public Text QuestionText;
    public Text Answer01;
    public Text Answer02;
    public Text Answer03;

    int QuestionID;

    public static bool BringNextQuestion = false;


    string data;

    void Start()
    {
		m_Scene = SceneManager.GetActiveScene();
        GetQuestionID();
        data = xmlRawFile.text;
        parseXmlFile(data);
    }

    void Update()
    {
        if (BringNextQuestion == true)
        {
            GetQuestionID();
            parseXmlFile(data);

            BringNextQuestion = false;
        }
    }

    /// <summary>
    /// Selects elements named Question&lt;ID&gt; under Questions, for example Question7 for level
    /// 7. Each element's first four children must be the question followed by three answers. If no
    /// element matches, the texts keep their previous values.
    /// </summary>
    void parseXmlFile(string xmlData)
    {
        XmlDocument xmlDoc = new XmlDocument();
        // Setting XmlResolver to null stops the parser from fetching external entities or DTDs
        // referenced by the XML.
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(xmlData));
        string query = "//Questions/Question" + QuestionID.ToString();
        XmlNodeList nodes = xmlDoc.SelectNodes(query);

        foreach (XmlNode node in nodes)
        {
            XmlNode QuestionQ = node.ChildNodes[0];
            XmlNode AnswerAnswer1 = node.ChildNodes[1];
            XmlNode AnswerAnswer2 = node.ChildNodes[2];
            XmlNode AnswerAnswer3 = node.ChildNodes[3];

            QuestionText.text = QuestionQ.InnerXml;
            Answer01.text = AnswerAnswer1.InnerXml;
            Answer02.text = AnswerAnswer2.InnerXml;
            Answer03.text = AnswerAnswer3.InnerXml;
        }
    }

    void GetQuestionID()
    {
		if (m_Scene.name == "History")
		{
			QuestionID = GameController.LevelHistory;
		}
		
		if (m_Scene.name == "GenelKultur")
		{
			QuestionID = GameController.LevelGenelKultur;
		}
				
		if (m_Scene.name == "Cografya")
		{
			QuestionID = GameController.LevelCografya;
		}
		
		if (m_Scene.name == "Sinema")
		{
			QuestionID = GameController.LevelSinema;
		}
		
		if (m_Scene.name == "Spor")
		{
			QuestionID = GameController.LevelSpor;
		}
		
		if (m_Scene.name == "Muzik")
		{
			QuestionID = GameController.LevelMuzik;
		}
		
		if (m_Scene.name == "Bilim")
		{
			QuestionID = GameController.LevelBilim;
		}
    }
}
