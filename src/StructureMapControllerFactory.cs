using System;
using System.Diagnostics;
using System.Web.Mvc;
using StructureMap;

namespace LoggingDemo
{
    public class StructureMapControllerFactory : DefaultControllerFactory
    {
        protected override IController GetControllerInstance(Type controllerType)
        {
            if (controllerType == null)
                return null;

            try
            {
                return ObjectFactory.GetInstance(controllerType) as Controller;
            }
            catch (StructureMapException)
            {
                Debug.WriteLine(ObjectFactory.WhatDoIHave());

                //YSOD
                throw;
            }
        }
    }
}
