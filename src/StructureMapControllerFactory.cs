/*
 * The MVC controller factory builds controllers from the StructureMap container and returns null
 * when routing found no controller type.
 */
using System;
using System.Diagnostics;
using System.Web.Mvc;
using System.Web.Routing;
using StructureMap;

namespace LoggingDemo
{
    public class StructureMapControllerFactory : DefaultControllerFactory
    {
        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            if (controllerType == null)
                return null;

            try
            {
                // "as Controller" yields null for a resolved type that implements IController
                // without deriving from Controller.
                return ObjectFactory.GetInstance(controllerType) as Controller;
            }
            catch (StructureMapException)
            {
                // On a resolution failure, writes the container's registrations to debug output
                // before rethrowing the original exception.
                Debug.WriteLine(ObjectFactory.WhatDoIHave());

                //YSOD
                throw;
            }
        }
    }
}
